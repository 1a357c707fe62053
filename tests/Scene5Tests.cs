/*
 * Tests the final screen, reached as in play. The constructor clears rateUs, decorates a cake in
 * Scene4 and taps next, so the same PanCake arrives carried over, then it clears the printed text.
 * The tests check the slide-in and the rating prompt. They also check that eatAgain keeps the cake
 * while replay and Home discard it.
 */
using UnityEngine;
using Xunit;

public class Scene5Tests : PlayerTest
{
	readonly GameObject cake;

	/// <summary>Arrives as the game does: a decorated cake carried over from Scene4.</summary>
	public Scene5Tests()
	{
		// rateUs is cleared first so the first test can see the final screen set it again within
		// 0.2 s.
		GameManager.Instance.rateUs = false;
		Player.Load("Scene4");
		Player.Wait(0.5f);
		Decorate();
		cake = Get("PanCake");
		Player.Tap("nextBtn");
		ForgetPrinted();
	}

	[Fact]
	public void FinalScreenSlidesInAndAsksForARating()
	{
		Player.Wait(0.2f);
		Assert.True(GameManager.Instance.rateUs);
		Player.Wait(2.6f);
		Near(3.624594f, Get("Home").transform.localPosition.x);
		Near(-3.189934f, Get("doll").transform.localPosition.x);
		Near(3.624594f, Get("replay").transform.localPosition.x);
		Near(3.624594f, Get("rateUs").transform.localPosition.x);
		Assert.NotEqual(1f, Get("tapToEat").transform.localScale.x);
		Assert.False(Get("callout").activeSelf);
		Player.Wait(0.4f);
		Assert.True(Get("callout").activeSelf);
		Near(5f, Get("eatAgain").transform.localPosition.y);
		Player.Wait(2f);
		Near(-1.61f, Get("eatAgain").transform.localPosition.y);
	}

	[Fact]
	public void RateUsOpensTheGamePage()
	{
		Player.Wait(2.5f);
		Player.Tap("rateUs");
		Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.example.cooking.game", Printed);
	}

	[Fact]
	public void EatAgainReloadsTheScreenWithTheCake()
	{
		Player.Wait(5.5f);
		Player.Tap("eatAgain");
		Assert.Contains("loaded Scene5", Printed);
		// Reloading Scene5 itself keeps the carried cake and all five pieces, unlike replay and
		// Home below.
		Assert.Same(cake, Get("PanCake"));
		Assert.Equal(5, cake.transform.childCount);
	}

	[Fact]
	public void ReplayDropsTheCakeAndStartsMixingAgain()
	{
		Player.Wait(2.5f);
		Player.Tap("replay");
		// The test expects == null to report the cake destroyed once the game leaves for Scene2.
		Assert.True(cake == null);
		Assert.Contains("loaded Scene2", Printed);
		Assert.Contains("ad: ShowChartbost", Printed);
	}

	[Fact]
	public void HomeDropsTheCakeAndShowsTheMenu()
	{
		Player.Wait(2.5f);
		Player.Tap("Home");
		Assert.Contains("loaded Scene1", Printed);
		Assert.True(cake == null);
	}
}
