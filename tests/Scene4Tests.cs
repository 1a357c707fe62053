/*
 * Tests the decorating scene. Four tabs unlock in order as a base cake, a cream, a top decoration
 * and a top cream are dragged onto PanCake. Placed toppings are edited through a shared frame, and
 * the pause menu and the Escape key leave the scene. The constructor waits 0.5 s and clears the
 * printed text, so each test sees only its own output. Tests read Cake's children by index, so
 * they depend on where each piece is inserted. scene4's static flags and GameManager.Instance's
 * i_isCake fields record progress and choices.
 */
using UnityEngine;
using Xunit;

public class Scene4Tests : PlayerTest
{
	public Scene4Tests()
	{
		Player.Load("Scene4");
		Player.Wait(0.5f);
		ForgetPrinted();
	}

	static Transform Cake => Get("PanCake").transform;

	static void OnlyShows(string panel, string list)
	{
		// Exactly the given panel and scroll list must be active, with the other six hidden.
		// Passing name as the message reports which one failed.
		foreach (string name in new[] { "baseCakePanel", "baseCreamPanel", "topCakePanel", "topCreamPanel", "scrl1", "scrl2", "scrl3", "scrl4" })
			Assert.True(Get(name).activeSelf == (name == panel || name == list), name);
	}

	[Fact]
	public void TabsShowTheirPanelOnceUnlocked()
	{
		// Taps on the later tabs before anything is placed change nothing: the base cake panel and
		// the first list stay the only ones shown.
		Player.Tap("baseCreamButton");
		Player.Tap("topCakeButton");
		Player.Tap("topCreamButton");
		OnlyShows("baseCakePanel", "scrl1");
		// The tap sound stays silent after the three locked taps and plays only for the available
		// tab.
		Assert.False(Get("tap2").GetComponent<AudioSource>().isPlaying);
		Player.Tap("baseCakeButton");
		Assert.True(Get("tap2").GetComponent<AudioSource>().isPlaying);
		Place("scrl1_item1", 0f, -1f);
		Player.Tap("baseCreamButton");
		OnlyShows("baseCreamPanel", "scrl2");
		Place("scrl2_item1", 0f, 0.5f);
		Player.Tap("topCakeButton");
		OnlyShows("topCakePanel", "scrl3");
		Place("scrl3_item1", 1f, -0.5f);
		Player.Tap("topCreamButton");
		OnlyShows("topCreamPanel", "scrl4");
		Player.Tap("baseCakeButton");
		OnlyShows("baseCakePanel", "scrl1");
	}

	[Fact]
	public void BaseCakeTakesSlot2()
	{
		Place("scrl1_item2", 0f, -1f);
		// A fresh pan holds three children, with the piece named base at index 2. The placed base
		// cake takes index 2 and the count stays at three. The placed piece has no BoxCollider.
		Assert.Equal(3, Cake.childCount);
		Assert.Equal("baseCake2", Cake.GetChild(2).name);
		Near(0.4f, Cake.GetChild(2).localPosition.x);
		Near(-1.28f, Cake.GetChild(2).localPosition.y);
		Assert.Null(Cake.GetChild(2).GetComponent<BoxCollider>());
		Assert.True(Get("sparkle").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Get("spSound").GetComponent<AudioSource>().isPlaying);
		Assert.True(scene4.baseCreamButtonIsSelectable);
		Player.Wait(0.5f);
		// Half a second after placing, the base tab's background has slid to x = -3.74.
		Near(-3.74f, Get("baseButtonBg").transform.localPosition.x);
	}

	[Fact]
	public void BaseCakeOnAPanOfTwoGoesLast()
	{
		// With base destroyed first the pan holds two children, and the new piece is still placed
		// at index 2, the last slot.
		Object.Destroy(Get("base"));
		Place("scrl1_item2", 0f, -1f);
		Assert.Equal(3, Cake.childCount);
		Assert.Equal("baseCake2", Cake.GetChild(2).name);
		Assert.True(scene4.baseCreamButtonIsSelectable);
	}

	[Fact]
	public void BaseCakeOutsideTheZoneOrWithoutADragIsNotPlaced()
	{
		// A tap on a list item with no drag creates no piece.
		Player.Tap("scrl1_item1");
		Player.Wait(0.1f);
		Assert.Null(Get("baseCake1"));
		Player.Press("scrl1_item1");
		Player.Move(-3f, 2f);
		Player.Release();
		GameObject piece = Get("baseCake1");
		// Released outside the zone, the piece gets gravity, then tumbles and shrinks: it is
		// rotated, with scale under 0.3, by 0.2 s. The test expects == null to report it destroyed
		// by 0.6 s, and base stays at index 2.
		Assert.True(piece.GetComponent<Rigidbody>().useGravity);
		Player.Wait(0.2f);
		Assert.NotEqual(0f, piece.transform.localRotation.eulerAngles.z);
		Assert.True(piece.transform.localScale.x < 0.3f);
		Player.Wait(0.4f);
		Assert.True(piece == null);
		Assert.False(scene4.baseCreamButtonIsSelectable);
		Assert.Equal("base", Cake.GetChild(2).name);
	}

	[Fact]
	public void CreamAndTopDecorationAreTaggedAndFramedAndEachPieceKeepsItsChoice()
	{
		Place("scrl1_item1", 0f, -1f);
		Player.Tap("baseCreamButton");
		Place("scrl2_item3", 0f, 0.5f);
		// The cream goes to index 3 and the top decoration later to index 4. Each is tagged
		// toping, and Mid_obj_Frame is reparented onto the latest piece.
		Transform cream = Cake.GetChild(3), frame = Get("Mid_obj_Frame").transform;
		Assert.Equal("Pips_3", cream.name);
		Assert.Equal("toping", cream.tag);
		Near(0.7f, cream.localScale.x);
		Assert.Same(cream, frame.parent);
		// The frame's first button targets the piece's second child, and its other three target
		// the first child. The editing test treats child 1 as what frameX deletes and child 0 as
		// the pip that is rotated and scaled.
		Assert.Same(cream.GetChild(1).gameObject, frame.GetChild(0).GetComponent<tk2dButton>().targetObject);
		for (int i = 1; i <= 3; i++) Assert.Same(cream.GetChild(0).gameObject, frame.GetChild(i).GetComponent<tk2dButton>().targetObject);
		Assert.True(scene4.topCakeButtonIsSelectable);
		// i_isCake_1 to i_isCake_4 hold the item number picked from each list: here base 1, cream
		// 3, top 2 and top cream 2.
		Assert.Equal((1, 3), (GameManager.Instance.i_isCake_1, GameManager.Instance.i_isCake_2));
		Player.Tap("topCakeButton");
		Place("scrl3_item2", 1f, -0.5f);
		Transform top = Cake.GetChild(4);
		Assert.Equal("Toys_2", top.name);
		Assert.Equal("toping", top.tag);
		Assert.Same(top, frame.parent);
		Assert.True(scene4.topCreamButtonIsSelectable);
		Player.Tap("topCreamButton");
		Place("scrl4_item2", 0f, -1f);
		Assert.Equal((1, 3, 2, 2), (GameManager.Instance.i_isCake_1, GameManager.Instance.i_isCake_2, GameManager.Instance.i_isCake_3, GameManager.Instance.i_isCake_4));
	}

	[Fact]
	public void TopCreamTakesSlot0AndShowsNext()
	{
		Decorate();
		// The top cream goes in at index 0, ahead of the other children. No object named plate
		// remains, and the pan has five children.
		Assert.Equal("topCream1", Cake.GetChild(0).name);
		Near(0.2644709f, Cake.GetChild(0).localPosition.x);
		Near(-1.62f, Cake.GetChild(0).localPosition.y);
		Assert.Null(Get("plate"));
		Assert.Equal(5, Cake.childCount);
		Assert.True(Get("nextBtn").activeSelf);
	}

	[Fact]
	public void ToppingsAreEditedThroughTheFrame()
	{
		Place("scrl1_item1", 0f, -1f);
		Player.Tap("baseCreamButton");
		Place("scrl2_item1", 0f, 0.5f);
		Transform cream = Get("Pips_1").transform, pip = cream.GetChild(0);
		Player.Press("frameRotate");
		Player.Wait(1f);
		Player.Release();
		// The frame buttons act for as long as they are held. One second of rotate gives 15.5
		// degrees and one second of scale-up gives 1.155. Two seconds of scale-down bring the
		// scale back to 1, so scaling down runs at half the rate.
		Near(15.5f, pip.localRotation.eulerAngles.z);
		Player.Press("frameScaleUp");
		Player.Wait(1f);
		Player.Release();
		Near(1.155f, pip.localScale.x, 0.006f);
		Player.Press("frameScaleDown");
		Player.Wait(2f);
		Player.Release();
		Near(1f, pip.localScale.x, 0.006f);
		GameObject x = cream.GetChild(1).gameObject;
		Player.Tap("frameX");
		// frameX destroys only the piece's second child; the pip keeps index 0.
		Assert.True(x == null);
		Assert.Same(pip, cream.GetChild(0));

		Player.Tap("topCakeButton");
		Place("scrl3_item1", 1f, -0.5f);
		Assert.Equal("Toys_1", Get("Mid_obj_Frame").transform.parent.name);
		// Tapping an earlier topping moves the frame back onto it. frameClose parks the frame
		// under the Scene4 object at x = 10.
		Player.Tap("Pips_1");
		Assert.Same(cream, Get("Mid_obj_Frame").transform.parent);
		Player.Tap("frameClose");
		Assert.Equal("Scene4", Get("Mid_obj_Frame").transform.parent.name);
		Near(10f, Get("Mid_obj_Frame").transform.localPosition.x);
		// A placed top decoration follows a drag to exactly (2, -1.5).
		Player.Press("Toys_1");
		Player.Move(2f, -1.5f);
		Player.Release();
		Near(2f, Get("Toys_1").transform.position.x);
		Near(-1.5f, Get("Toys_1").transform.position.y);
	}

	[Fact]
	public void Drag4KeepsPipsAndToysItemsInTheirRowAndColumn()
	{
		// Copies made straight from the panels' prefab lists test Drag4 on its own. Dragged far
		// out, each stops at the edge of its box. Pips go from (-6, 2) to (-4.2, 0.35). Toys go
		// from (5, -3) to (4.2, -2.14), and from (0, 0) to (1.8, -0.89).
		var pips = (GameObject)Object.Instantiate(Get("baseCreamPanel").GetComponent<Panel_4_2>().Cake_Pip[0], new Vector3(-3f, 0f, 0f), Quaternion.identity);
		var toys = (GameObject)Object.Instantiate(Get("topCakePanel").GetComponent<Panel_4_3>().Cake_Pip[2], new Vector3(3f, -1.5f, 0f), Quaternion.identity);
		Drag("Pips_1", (-6f, 2f));
		Near(-4.2f, pips.transform.position.x);
		Near(0.35f, pips.transform.position.y);
		Drag("Toys_3", (5f, -3f));
		Near(4.2f, toys.transform.position.x);
		Near(-2.14f, toys.transform.position.y);
		Drag("Toys_3", (0f, 0f));
		Near(1.8f, toys.transform.position.x);
		Near(-0.89f, toys.transform.position.y);
	}

	[Fact]
	public void PauseShowsTheMenuAndResumeHidesIt()
	{
		Player.Tap("Paused_Menu");
		Player.Wait(1.1f);
		Near(1f, Get("P_Bg").transform.localScale.x);
		Assert.False(Get("Canvas").activeSelf);
		// While paused, the pause button's tk2dButton is disabled, the resume button's is enabled
		// and the Canvas is hidden. Resuming reverses all three.
		Assert.False(Get("Paused_Menu").GetComponent<tk2dButton>().enabled);
		Assert.True(Get("P_Resume_X").GetComponent<tk2dButton>().enabled);
		Assert.Contains("ad: ShowUnityAd", Printed);
		Player.Tap("P_Resume_X");
		Player.Wait(1.1f);
		Near(0f, Get("P_Bg").transform.localScale.x);
		Assert.True(Get("Canvas").activeSelf);
		Assert.True(Get("Paused_Menu").GetComponent<tk2dButton>().enabled);
		Assert.False(Get("P_Resume_X").GetComponent<tk2dButton>().enabled);
	}

	[Theory]
	[InlineData("Home", "Scene1")]
	[InlineData("Back", "Scene3")]
	[InlineData("Restart", "Scene4")]
	public void PauseMenuButtonsLoadTheirSceneAfterASecondAndDropTheCake(string button, string scene)
	{
		GameObject cake = Get("PanCake");
		Player.Tap("Paused_Menu");
		Player.Wait(1.1f);
		Player.Tap(button);
		Player.Wait(0.8f);
		// The load waits about a second: nothing is loaded at 0.8 s, but it is by 1.1 s, and
		// PanCake has gone with the old scene.
		Assert.DoesNotContain("loaded", Printed);
		Player.Wait(0.3f);
		Assert.Contains("loaded " + scene, Printed);
		Assert.True(cake == null);
		// Back and Restart also print the ad line; Home is not checked for it.
		if (button != "Home") Assert.Contains("ad: ShowChartbost", Printed);
	}

	[Fact]
	public void EscapeOnTheCreamPanelGoesBackToScene3()
	{
		// Escape on the first panel loads nothing. Once the cream panel is showing, Escape returns
		// to Scene3.
		Player.Key("Escape");
		Assert.DoesNotContain("loaded", Printed);
		Place("scrl1_item1", 0f, -1f);
		Player.Tap("baseCreamButton");
		Player.Key("Escape");
		Assert.Contains("loaded Scene3", Printed);
	}

	[Fact]
	public void NextCarriesTheFinishedCakeToScene5()
	{
		Decorate();
		// A second cream is placed at (-1, 0) after the top cream. On next, the same PanCake
		// object survives into Scene5, and none of its children keeps a Drag4 or a BoxCollider.
		Place("scrl2_item2", -1f, 0f);
		GameObject cake = Get("PanCake"), click = Get("Click_1");
		Player.Tap("nextBtn");
		Assert.True(click.GetComponent<AudioSource>().isPlaying);
		Assert.Contains("loaded Scene5", Printed);
		Assert.Contains("ad: ShowIntestitial", Printed);
		Assert.Same(cake, Get("PanCake"));
		for (int i = 0; i < cake.transform.childCount; i++)
		{
			Assert.Null(cake.transform.GetChild(i).GetComponent<Drag4>());
			Assert.Null(cake.transform.GetChild(i).GetComponent<BoxCollider>());
		}
	}
}
