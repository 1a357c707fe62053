// Ad-service stand-in: each call prints which ad the game asked for and shows nothing; no network.
using System;

public class AdsHandler
{
	public static AdsHandler Instance { get; } = new AdsHandler();

	public void ShowChartbost() => Console.WriteLine("ad: ShowChartbost");
	public void ShowIntestitial() => Console.WriteLine("ad: ShowIntestitial");
	public void ShowUnityAd() => Console.WriteLine("ad: ShowUnityAd");
}
