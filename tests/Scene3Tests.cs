/*
 * Tests the pancake scene. The stove slides in and is tapped to light the fire. Then each of three
 * rounds melts butter in the pan, fills bowlSpoon at the bowl and pours it, flips the pancake with
 * plateSpoon, and carries it to the plate. Open loads the scene and lights the stove. Round(n)
 * plays one full round with the nth butter, pancake and slice objects. Drops at (-1, -0.6) hit the
 * pan; drops at (2.8, -0.8) hit the bowl and at (2.8, -0.9) the plate.
 */
using UnityEngine;
using Xunit;

public class Scene3Tests : PlayerTest
{
	public Scene3Tests() => Open();

	static void Open()
	{
		Player.Load("Scene3");
		// The first 1.6 s lets the stove finish sliding in before the tap. The second lets the
		// butter hand arrive.
		Player.Wait(1.6f);
		Player.Tap("stove");
		Player.Wait(1.6f);
	}

	static void Round(int n)
	{
		Drag("butter" + n, (-1f, -0.6f));
		Player.Wait(4f);
		Drag("bowlSpoon", (2.8f, -0.8f));
		Player.Wait(3f);
		// The check is exactly 1: after 3 s the spoon's fill tween has completed.
		Assert.Equal(1f, Get("bowlSpoonMixer").transform.localScale.x);
		Drag("bowlSpoon", (-1f, -0.6f));
		Player.Wait(4.5f);
		Drag("plateSpoon", (-1f, -0.6f));
		Player.Wait(4.5f);
		// plateSpoon goes to the pan twice. The first drop flips the pancake; the second, 4.5 s
		// later, picks up the flipped one before it is carried to the plate.
		Drag("plateSpoon", (-1f, -0.6f));
		Player.Wait(0.5f);
		Drag("plateSpoon", (2.8f, -0.9f));
		// The slice shows and the carried pancake hides at the moment of the drop, with no wait.
		Assert.True(Get("slice" + n).activeSelf);
		Assert.False(Get("pancake2_" + n).activeSelf);
		Player.Wait(3f);
	}

	[Fact]
	public void StoveLightsTheFireAndBringsTheButter()
	{
		Player.Load("Scene3");
		Player.Wait(0.5f);
		Assert.False(Get("indicater").activeSelf);
		Player.Wait(1.1f);
		Near(-1.06f, Get("stove").transform.localPosition.x);
		Assert.True(Get("indicater").activeSelf);
		Player.Tap("stove");
		Assert.True(Get("fire").activeSelf);
		Assert.False(Get("indicater").activeSelf);
		Player.Wait(1.6f);
		Near(2.82f, Get("butterHand").transform.position.x);
		// Comparing tag with the int 1 means s3Drag's own tag field is read, not the GameObject's
		// string tag. It is 1 once the first butter has been brought in.
		Assert.Equal(1, Get("butter1").GetComponent<s3Drag>().tag);
	}

	[Fact]
	public void OnePancakeIsMeltedPouredFlippedAndPlated()
	{
		Drag("butter1", (-1f, -0.6f));
		Player.Wait(1f);
		Assert.True(Get("panButter").activeSelf);
		// At 1 s the butter is mid-melt: panButter shrinks from 1 toward 0 while panMeltButter
		// grows toward 1.5.
		Assert.InRange(Get("panButter").transform.localScale.x, 0.1f, 0.9f);
		Assert.InRange(Get("panMeltButter").transform.localScale.x, 0.1f, 1.4f);
		Player.Wait(3f);
		Near(0f, Get("panButter").transform.localScale.x);
		Near(1.5f, Get("panMeltButter").transform.localScale.x);
		Near(9f, Get("butterHand").transform.position.x);
		Near(2.82f, Get("bowlHand").transform.position.x);

		Drag("bowlSpoon", (-1f, -0.6f));
		Player.Wait(1f);
		// Dropping an empty spoon on the pan pours nothing. pancake1_1 stays at zero scale until
		// the spoon has been filled at the bowl.
		Assert.Equal(0f, Get("pancake1_1").transform.localScale.x);
		Drag("bowlSpoon", (2.8f, -0.8f));
		Player.Wait(3f);
		Assert.Equal(1f, Get("bowlSpoonMixer").transform.localScale.x);
		// The filled spoon still has its s3Drag, so it can be dragged again to pour.
		Assert.NotNull(Get("bowlSpoon").GetComponent<s3Drag>());
		Drag("bowlSpoon", (-1f, -0.6f));
		Player.Wait(1.5f);
		Assert.True(Get("pancake1_1").GetComponent<tk2dSpriteAnimator>().Playing);
		Player.Wait(2f);
		Near(1f, Get("pancake1_1").transform.localScale.x);
		Near(0f, Get("bowlSpoonMixer").transform.localScale.x);
		Near(0.6721592f, Get("bowlSpoon").transform.localPosition.x);
		Player.Wait(1f);
		Near(2.82f, Get("plateHand").transform.position.x);
		Player.Wait(1.5f);
		Assert.False(Get("bowlHand").activeSelf);

		Drag("plateSpoon", (2.8f, -0.9f));
		Player.Wait(0.5f);
		Assert.False(Get("slice1").activeSelf);
		Assert.True(Get("pancake1_1").activeSelf);
		Drag("plateSpoon", (-1f, -0.6f));
		Player.Wait(0.5f);
		// Mid-flip the pancake is turned between 1 and 80 degrees about x. By 2 s pancake1_1 has
		// been swapped for pancake2_1.
		Assert.InRange(Get("pancake1_1").transform.localRotation.eulerAngles.x, 1f, 80f);
		Player.Wait(1.5f);
		Assert.False(Get("pancake1_1").activeSelf);
		Assert.True(Get("pancake2_1").activeSelf);
		Player.Wait(2.5f);
		Near(-0.8f, Get("pancake2_1").transform.position.y);
		Drag("plateSpoon", (-1f, -0.6f));
		Player.Wait(0.5f);
		// The second pan drop makes plateSpoon the pancake's parent, so the pancake travels with
		// the spoon to the plate.
		Assert.Same(Get("plateSpoon").transform, Get("pancake2_1").transform.parent);
		Drag("plateSpoon", (2.8f, -0.9f));
		Assert.False(Get("pancake2_1").activeSelf);
		Assert.True(Get("slice1").activeSelf);
	}

	[Fact]
	public void ThreeRoundsEndWithTheFinalPlate()
	{
		Round(1);
		Round(2);
		Round(3);
		// After the third round finalPlate has been detached to the scene root and scaled to 1.5.
		// Within a second it moves to (2.49, -1.53), and btn_Next then keeps pulsing.
		Assert.Null(Get("finalPlate").transform.parent);
		Near(1.5f, Get("finalPlate").transform.localScale.x);
		Assert.True(Get("sparkle").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Get("spSound").GetComponent<AudioSource>().isPlaying);
		Player.Wait(1f);
		Near(2.49f, Get("finalPlate").transform.position.x);
		Near(-1.53f, Get("finalPlate").transform.position.y);
		Assert.True(Get("btn_Next").activeSelf);
		float scale = Get("btn_Next").transform.localScale.x;
		Player.Wait(0.5f);
		Assert.NotEqual(scale, Get("btn_Next").transform.localScale.x);
	}

	[Fact]
	public void NextLoadsScene4WithAnAd()
	{
		Round(1);
		Round(2);
		Round(3);
		Player.Wait(1f);
		Player.Tap("btn_Next");
		Assert.Contains("loaded Scene4", Printed);
		Assert.Contains("ad: ShowUnityAd", Printed);
	}

	[Fact]
	public void OpenedAgainTheFirstRoundPlaysAsBefore()
	{
		Round(1);
		Round(2);
		Round(3);
		// Reopening the scene after a finished game must leave nothing behind that blocks round 1.
		// Round's own asserts do the checking.
		Open();
		Round(1);
	}
}
