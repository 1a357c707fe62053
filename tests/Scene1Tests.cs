/*
 * Exercises the menu scene, loaded fresh by the constructor: the timed intro, the Play and
 * more-apps buttons, and a press that hits nothing. Each test waits in game seconds, then checks
 * transforms, audio and particles, or the lines the game printed, which PlayerTest captures.
 */
using UnityEngine;
using Xunit;

public class Scene1Tests : PlayerTest
{
	public Scene1Tests() => Player.Load("Scene1");

	[Fact]
	public void MenuIntroPlaysMusicScalesTheCakeAndSlidesTheButtonsIn()
	{
		Player.Wait(0.5f);
		Assert.Contains("ad: ShowChartbost", Printed);
		Assert.True(Get("Bg_Sound").GetComponent<AudioSource>().isPlaying);
		Assert.False(Get("starParticle").GetComponent<ParticleSystem>().isPlaying);
		// The comparison is exact rather than Near: at 0.5 s the cake's grow-in must not have
		// changed its scale from zero yet.
		Assert.Equal(0f, Get("cake").transform.localScale.x);
		Player.Wait(0.7f);
		Assert.True(Get("starParticle").GetComponent<ParticleSystem>().isPlaying);
		Player.Wait(2.5f);
		Near(1f, Get("cake").transform.localScale.x);
		Near(-2.886381f, Get("doll").transform.localPosition.x);
		Near(2.3f, Get("title1").transform.localPosition.x);
		Near(3.81f, Get("more").transform.localPosition.x);
		Near(0.46f, Get("Btn_Play").transform.localPosition.x);
		// Sampling the scales and comparing them 0.3 s later shows the title and play button keep
		// pulsing after the intro. InRange bounds how large each pulse gets.
		float title = Get("title1").transform.localScale.x, play = Get("Btn_Play").transform.localScale.x;
		Player.Wait(0.3f);
		Assert.NotEqual(title, Get("title1").transform.localScale.x);
		Assert.NotEqual(play, Get("Btn_Play").transform.localScale.x);
		Assert.InRange(Get("title1").transform.localScale.x, 1f, 1.05f);
		Assert.InRange(Get("Btn_Play").transform.localScale.x, 1f, 1.1f);
	}

	[Fact]
	public void PlayLoadsScene2AndKeepsTheMusicPlaying()
	{
		Player.Wait(2.5f);
		GameObject music = Get("Bg_Sound"), click = Get("Click_1");
		Player.Tap("Btn_Play");
		Assert.True(click.GetComponent<AudioSource>().isPlaying);
		Assert.Contains("loaded Scene2", Printed);
		Assert.Equal(1, Application.loadedLevel);
		// Assert.Same shows the music object lived through the scene change instead of being
		// rebuilt.
		Assert.Same(music, Get("Bg_Sound"));
		Assert.True(music != null && music.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void MoreAppsOpensTheDeveloperPage()
	{
		Player.Wait(2.5f);
		Player.Tap("more");
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=Sample+Studio", Printed);
	}

	[Fact]
	public void TapOnEmptySpaceDoesNothing()
	{
		Player.Wait(2.5f);
		// An unchanged printed length shows the stray press logged nothing. loadedLevel staying 0
		// shows no load was requested.
		int before = Printed.Length;
		Player.Press(-4f, 2.8f);
		Player.Release();
		Assert.Equal(before, Printed.Length);
		Assert.Equal(0, Application.loadedLevel);
	}
}
