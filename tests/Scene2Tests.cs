/*
 * Tests the mixing scene: five ingredients are dragged to the bowl one after another, then the
 * mixer is held until the batter is done and the next button loads Scene3. The constructor waits
 * 1.5 s so each test starts after the intro. Pour, AddIngredients and Mix script these steps. The
 * static scene2.handCounter is read as progress: 1 before the milk arrives, 2 once the milk is
 * over the bowl, 6 after the flour.
 */
using UnityEngine;
using Xunit;

public class Scene2Tests : PlayerTest
{
	public Scene2Tests()
	{
		Player.Load("Scene2");
		Player.Wait(1.5f);
	}

	static void Pour(string item, float wait)
	{
		// (-2, 0) is the drop point over the bowl. The wait covers the pour and the hand bringing
		// in the next item.
		Drag(item, (-2f, 0f));
		Player.Wait(wait);
	}

	static void AddIngredients()
	{
		Pour("milk-cup", 5.5f);
		Pour("butter-Cup", 5.5f);
		Pour("spoon", 5.5f);
		// The egg needs longer than the other ingredients; its own test waits 6.1 s in total
		// before eggInBowl is full.
		Pour("egg", 6f);
		Pour("flour-ospoon", 5.5f);
	}

	static void Mix()
	{
		// The mixer is held without release for 2.2 s at the mixing point. The mixing test
		// finishes the batter within about 2.1 s of holding.
		Player.Press("mixer");
		Player.Move(-1.8f, -0.8f);
		Player.Wait(2.2f);
		Player.Release();
	}

	[Fact]
	public void IngredientsGoIntoTheBowlInOrder()
	{
		Player.Press("milk-cup");
		Player.Move(-2f, 0f);
		// handCounter already reads 2 while the cup is still held over the bowl, before any
		// release.
		Assert.Equal(2, scene2.handCounter);
		Player.Release();
		Player.Wait(1.3f);
		// At 1.3 s the cup is tilted to 50 degrees and the pour animation is playing. About 4.2 s
		// later the milk fills the bowl and leaves the cup, the cup is back at x = -2.53, hand1
		// has left and hand2 has come in.
		Near(50f, Get("milk-cup").transform.localRotation.eulerAngles.z);
		Assert.True(Get("milkLayer").activeSelf && Get("milkLayer").GetComponent<tk2dSpriteAnimator>().Playing);
		Player.Wait(4.2f);
		Near(1f, Get("milkInBowl").transform.localScale.x);
		Near(0f, Get("milk-inCup").transform.localScale.x);
		Assert.False(Get("milkLayer").activeSelf);
		Near(-2.53f, Get("milk-cup").transform.localPosition.x);
		Near(10f, Get("hand1").transform.localPosition.x);
		Near(3.95f, Get("hand2").transform.localPosition.x);

		Pour("butter-Cup", 5.5f);
		Near(1f, Get("beltButterinBowl").transform.localScale.x);
		Near(3.95f, Get("hand3").transform.localPosition.x);
		Pour("spoon", 1.1f);
		Assert.True(Get("bakingPouderParticle").activeSelf);
		Player.Wait(4.4f);
		Near(1f, Get("bakingPouderinBowl").transform.localScale.x);
		Pour("egg", 1.1f);
		Assert.True(Get("egg").GetComponent<tk2dSpriteAnimator>().Playing);
		Player.Wait(5f);
		Near(1f, Get("eggInBowl").transform.localScale.x);
		Pour("flour-ospoon", 5.5f);
		Assert.Equal(6, scene2.handCounter);
		// After the fifth ingredient every separate bowl layer hides, and batterBowl alone stands
		// for the mixture.
		foreach (string name in new[] { "bowl", "milkInBowl", "beltButterinBowl", "bakingPouderinBowl", "eggInBowl", "flourInBowl" })
			Assert.False(Get(name).activeSelf, name);
		Assert.True(Get("batterBowl").activeSelf);
		Near(3.95f, Get("mixerHand").transform.localPosition.x);
	}

	[Fact]
	public void IndicaterShowsWhileHeldAndAnItemDroppedOutsideSnapsBack()
	{
		Player.Press("milk-cup");
		Player.Move(3f, 2f);
		// The indicater shows while an item is held away from the bowl. Dropping the item there
		// snaps the cup back to (-2.53, -0.34) within 0.1 s, and the counter stays at 1.
		Assert.True(Get("indicater").activeSelf);
		Player.Release();
		Player.Wait(0.1f);
		Near(-2.53f, Get("milk-cup").transform.localPosition.x);
		Near(-0.34f, Get("milk-cup").transform.localPosition.y);
		Assert.Equal(1, scene2.handCounter);
		Player.Press("milk-cup");
		Player.Move(-2f, 0f);
		Player.Wait(0.1f);
		Assert.False(Get("indicater").activeSelf);
		Assert.Equal(2, scene2.handCounter);
	}

	[Fact]
	public void MixingPlaysTheBatterOnlyWhileTheMixerIsHeldInTheZone()
	{
		AddIngredients();
		var batter = Get("batterBowl").GetComponent<tk2dSpriteAnimator>();
		Player.Press("mixer");
		Player.Move(-1.8f, -0.8f);
		Player.Wait(1f);
		Assert.True(batter.Playing);
		Player.Release();
		Player.Wait(0.1f);
		// Releasing pauses the batter animation and sends the mixer back to x = -2.54. Pressing
		// again resumes it, and bowl2 replaces batterBowl between 0.5 and 1.1 s into the second
		// hold.
		Assert.False(batter.Playing);
		Near(-2.54f, Get("mixer").transform.localPosition.x);
		Player.Press("mixer");
		Player.Move(-1.8f, -0.8f);
		Player.Wait(0.5f);
		Assert.True(batter.Playing);
		Assert.False(Get("bowl2").activeSelf);
		Player.Wait(0.6f);
		Assert.True(Get("bowl2").activeSelf);
		Assert.False(Get("batterBowl").activeSelf);
		Assert.True(Get("sparkle").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Get("spSound").GetComponent<AudioSource>().isPlaying);
		Player.Release();
		Player.Wait(2f);
		Near(10f, Get("mixerHand").transform.localPosition.x);
		Assert.True(Get("nextBtn").activeSelf);
	}

	[Fact]
	public void NextLoadsScene3WithAnInterstitial()
	{
		AddIngredients();
		Mix();
		Player.Wait(0.5f);
		GameObject click = Get("Click_1");
		Player.Tap("nextBtn");
		Assert.True(click.GetComponent<AudioSource>().isPlaying);
		Assert.Contains("loaded Scene3", Printed);
		Assert.Contains("ad: ShowIntestitial", Printed);
	}
}
