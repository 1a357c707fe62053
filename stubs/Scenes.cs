// Stand-in for Unity's scene files: builds only the named objects the scripts look up or hold, with no art.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes
{
	/// <summary>The five scenes in build order, Scene1..Scene5 = 0..4.</summary>
	public static void Register()
	{
		SceneManager.AddScene("Scene1", Scene1);
		SceneManager.AddScene("Scene2", Scene2);
		SceneManager.AddScene("Scene3", Scene3);
		SceneManager.AddScene("Scene4", Scene4);
		SceneManager.AddScene("Scene5", Scene5);
	}

	/// <summary>An object at a local position under parent, with these components.</summary>
	static GameObject Make(string name, GameObject parent, float x, float y, params Type[] components)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent?.transform);
		g.transform.localPosition = new Vector3(x, y, 0f);
		foreach (Type type in components) g.AddComponent(type);
		return g;
	}

	static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	static GameObject Scaled(GameObject g, float scale)
	{
		g.transform.localScale = new Vector3(scale, scale, scale);
		return g;
	}

	/// <summary>A tk2dButton (with its box) sending release, and press where given, to target.</summary>
	static GameObject Button(string name, GameObject parent, float x, float y, GameObject target, string release, string press = "")
	{
		var g = Make(name, parent, x, y, typeof(BoxCollider));
		var b = g.AddComponent<tk2dButton>();
		b.targetObject = target;
		b.releaseMessage = release;
		b.pressMessage = press;
		return g;
	}

	/// <summary>The click and sparkle sound and the sparkle that scenes 2 to 4 find by name.</summary>
	static void Sounds()
	{
		Make("Click_1", null, 0, 0, typeof(AudioSource));
		Make("spSound", null, 0, 0, typeof(AudioSource));
		Make("sparkle", null, 0, 0, typeof(ParticleSystem));
	}

	static void Scene1()
	{
		var menu = Make("MainMenu", null, 0, 0, typeof(MainMenu));
		Make("Bg_Sound", null, 0, 0, typeof(AudioSource), typeof(BgSoundScript));
		Make("Click_1", null, 0, 0, typeof(AudioSource));
		Make("starParticle", null, 0, 0.5f, typeof(ParticleSystem)).GetComponent<ParticleSystem>().Play();
		Scaled(Make("cake", null, 0, 0.3f), 0);
		Make("doll", null, -8, -0.8f);
		Make("title1", null, 8, 2.2f);
		Button("more", null, 8, -2.6f, menu, "moreApps");
		Button("Btn_Play", null, 8, -1.6f, menu, "moveTonextScene").GetComponent<BoxCollider>().size = new Vector3(2, 1, 1);
	}

	static GameObject Animated(GameObject g, float length)
	{
		g.AddComponent<tk2dSpriteAnimator>().clip.length = length;
		return g;
	}

	/// <summary>A hand off-screen at local x 10 holding its draggable item at the item's rest position.</summary>
	static GameObject Hand(string hand, string item, float x, float y)
	{
		return Make(item, Make(hand, null, 10, 0), x, y, typeof(Drag));
	}

	static void Scene2()
	{
		var scene = Make("Scene2", null, 0, 0).AddComponent<scene2>();
		Sounds();
		Make("bowl", null, -1.9f, -0.6f);
		foreach (string name in new[] { "milkInBowl", "beltButterinBowl", "bakingPouderinBowl", "eggInBowl", "flourInBowl" })
			Scaled(Make(name, null, -1.9f, -0.5f), 0);
		scene.bowl = Hidden(Animated(Make("batterBowl", null, -1.9f, -0.6f), 2f));
		var bowl2 = Hidden(Make("bowl2", null, -1.9f, -0.6f));
		scene.milkLayer = Hidden(Animated(Make("milkLayer", null, -1.9f, 0.5f), 0.5f));
		scene.butterLayer = Hidden(Animated(Make("butterLayer", null, -1.9f, 0.5f), 0.5f));
		scene.bakingPouderParticle = Hidden(Make("bakingPouderParticle", null, -1.9f, 0.5f));
		scene.flourParticle = Hidden(Make("flourParticle", null, -1.9f, 0.5f));
		scene.indicater = Make("indicater", null, -2.2f, 0.8f);
		scene.nextBtn = Hidden(Button("nextBtn", null, 4f, -2.5f, scene.gameObject, "moveTonextScene"));
		Make("milk-inCup", Hand("hand1", "milk-cup", -2.53f, -0.34f), 0, 0.1f);
		Make("butter-inCup", Hand("hand2", "butter-Cup", -2.53f, -0.34f), 0, 0.1f);
		Make("baking-Pouder", Hand("hand3", "spoon", -2.31f, -0.22f), 0, 0);
		Animated(Hand("hand4", "egg", -1.74f, -0.99f), 1f);
		Make("flour-inSpoon", Hand("hand5", "flour-ospoon", -2.31f, -0.22f), 0, 0);
		var mixer = Hand("mixerHand", "mixer", -2.54f, -1.27f).GetComponent<Drag>();
		mixer.bowl = scene.bowl;
		mixer.bowl2 = bowl2;
		scene.hand1 = GameObject.Find("hand1");
		scene.hand2 = GameObject.Find("hand2");
		scene.hand3 = GameObject.Find("hand3");
		scene.hand4 = GameObject.Find("hand4");
		scene.hand5 = GameObject.Find("hand5");
		scene.hand6 = GameObject.Find("mixerHand");
	}

	/// <summary>A draggable item: a sprite with a box of this size.</summary>
	static GameObject Item(string name, GameObject parent, float x, float y, float size)
	{
		var g = Make(name, parent, x, y, typeof(tk2dSprite), typeof(BoxCollider));
		g.GetComponent<BoxCollider>().size = new Vector3(size, size, 1);
		return g;
	}

	static void Scene3()
	{
		var scene = Make("Scene3", null, 0, 0).AddComponent<scene3>();
		Sounds();
		Button("stove", null, -8f, -1.9f, scene.gameObject, "stoveButtonTaped");
		Make("Apple", null, -4f, 5f);
		scene.indicater = Hidden(Make("indicater", null, -1.06f, -1f));
		scene.indicater2 = Make("indicater2", null, 2.8f, 0.3f, typeof(tk2dSprite));
		scene.indicater3 = Make("indicater3", null, -1.8f, -0.6f, typeof(tk2dSprite));
		scene.fire = Hidden(Make("fire", null, -1.06f, -1.5f));
		scene.panButter = Hidden(Make("panButter", null, -1f, -0.6f));
		scene.panButter2 = Hidden(Make("panButter2", null, -1f, -0.6f));
		scene.panButter3 = Hidden(Make("panButter3", null, -1f, -0.6f));
		scene.panMeltButter = Scaled(Make("panMeltButter", null, -1f, -0.6f), 0);
		scene.butterHand = Make("butterHand", null, 10f, -0.3f);
		scene.butter1 = Item("butter1", scene.butterHand, -1.2f, -0.3f, 0.5f);
		scene.butter2 = Item("butter2", scene.butterHand, -0.6f, -0.3f, 0.5f);
		scene.butter3 = Item("butter3", scene.butterHand, 0f, -0.3f, 0.5f);
		scene.bowlHand = Hidden(Make("bowlHand", null, 10f, -2.9f));
		scene.bowlSpoon = Item("bowlSpoon", scene.bowlHand, 0.6721592f, 2.74f, 1f);
		scene.bowlSpoonMixer = Scaled(Make("bowlSpoonMixer", scene.bowlSpoon, 0, 0), 0);
		scene.plateHand = Hidden(Make("plateHand", null, 10f, -2.4f));
		scene.plateSpoon = Item("plateSpoon", scene.plateHand, 0.31f, 2.9f, 1f);
		scene.finalPlate = Make("finalPlate", scene.plateHand, 0f, 1.5f);
		scene.slice1 = Hidden(Make("slice1", scene.finalPlate, -0.2f, 0));
		scene.slice2 = Hidden(Make("slice2", scene.finalPlate, 0, 0));
		scene.slice3 = Hidden(Make("slice3", scene.finalPlate, 0.2f, 0));
		scene.pancake1_1 = Scaled(Animated(Make("pancake1_1", null, -1f, -0.8f), 2f), 0);
		scene.pancake1_2 = Scaled(Animated(Make("pancake1_2", null, -1f, -0.8f), 2f), 0);
		scene.pancake1_3 = Scaled(Animated(Make("pancake1_3", null, -1f, -0.8f), 2f), 0);
		scene.pancake2_1 = Hidden(Animated(Make("pancake2_1", null, -1f, -0.04f), 2f));
		scene.pancake2_2 = Hidden(Animated(Make("pancake2_2", null, -1f, -0.04f), 2f));
		scene.pancake2_3 = Hidden(Animated(Make("pancake2_3", null, -1f, -0.04f), 2f));
		scene.btn_Next = Hidden(Button("btn_Next", null, 4f, -2.5f, scene.gameObject, "moveTonextScene"));
	}

	/// <summary>Prefabs live outside the scene: a piece with a sprite and a box.</summary>
	static GameObject[] Pieces(string name)
	{
		var pieces = new GameObject[3];
		for (int i = 0; i < 3; i++) pieces[i] = Item(name + (i + 1), null, 0, 0, 1f).Unlist();
		return pieces;
	}

	/// <summary>Topping prefabs: a box, Drag4 and its tag, child 0 "Pip_1" with FrameScript1 and child 1 with FrameScript.</summary>
	static GameObject[] Toppings(string tag)
	{
		var toppings = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			var g = Make(tag + (i + 1), null, 0, 0, typeof(Drag4));
			g.tag = tag + (i + 1);
			Make("Pip_1", g, 0, 0, typeof(FrameScript1));
			Make("x", g, 0, 0, typeof(FrameScript));
			toppings[i] = g.Unlist();
		}
		return toppings;
	}

	/// <summary>A panel under the canvas and its scroll list of three item buttons aimed at it.</summary>
	static GameObject Panel(GameObject canvas, string name, int list, Type script)
	{
		var panel = Make(name, canvas, 0, 0, script);
		var scroll = Make("scrl" + list, canvas, 4.4f, 0);
		for (int n = 1; n <= 3; n++)
		{
			var b = Make(scroll.name + "_item" + n, scroll, 0, 2.4f - 1.2f * n, typeof(BoxCollider)).AddComponent<UnityEngine.UI.Button>();
			b.target = panel;
			b.value = n;
			b.down = "CakeBtnDown";
			b.drag = "DragBtn";
			b.up = "CakesBtnsUp";
		}
		return panel;
	}

	static void Scene4()
	{
		var scene = Make("Scene4", null, 0, 0).AddComponent<scene4>();
		GameObject go = scene.gameObject;
		Sounds();
		Make("tap2", null, 0, 0, typeof(AudioSource));
		scene.finalCake = Make("PanCake", null, 0, 0);
		Make("plate", scene.finalCake, 0, -1.5f);
		Make("pancakes", scene.finalCake, 0, -1f);
		Make("base", scene.finalCake, 0.4f, -1.28f);
		scene.indicater = Hidden(Make("indicater", null, 0, 1.5f));
		scene.nextBtn = Hidden(Button("nextBtn", null, 4.3f, -2.6f, go, "moveTonextScene"));
		Make("baseButtonBg", null, -5f, 2.7f);
		Make("topCreamButtonBg", null, 5f, 2.7f);
		Make("topButtonBg", null, 5f, 2.7f);
		Button("baseCakeButton", null, -3f, 2.7f, go, "baseCakeButtonTaped");
		Button("baseCreamButton", null, -1f, 2.7f, go, "baseCreamButtonTaped");
		Button("topCakeButton", null, 1f, 2.7f, go, "topCakeButtonTaped");
		Button("topCreamButton", null, 3f, 2.7f, go, "topCreamButtonTaped");

		var frame = Make("Mid_obj_Frame", go, 10f, 0, typeof(FrameScript));
		Button("frameX", frame, -0.7f, 0.7f, null, "XBttn_TopItems_Fun");
		Button("frameRotate", frame, 0.7f, 0.7f, null, "RtBttn_Fun_Up", "RtBttn_Fun_Down");
		Button("frameScaleUp", frame, 0.7f, -0.7f, null, "ScBttn_Fun_Up", "ScBttn_Fun_Down");
		Button("frameScaleDown", frame, -0.7f, -0.7f, null, "ScUpFun_Up", "ScDwnFun_Down");
		Button("frameClose", frame, 0, 1f, frame, "XBttn_Fun");
		for (int i = 0; i < 5; i++) frame.transform.GetChild(i).GetComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 1);

		scene.canvasObj = Make("Canvas", null, 0, 0);
		var basePanel = Panel(scene.canvasObj, "baseCakePanel", 1, typeof(Panel_4_1)).GetComponent<Panel_4_1>();
		var creamPanel = Panel(scene.canvasObj, "baseCreamPanel", 2, typeof(Panel_4_2)).GetComponent<Panel_4_2>();
		var topPanel = Panel(scene.canvasObj, "topCakePanel", 3, typeof(Panel_4_3)).GetComponent<Panel_4_3>();
		var creamTopPanel = Panel(scene.canvasObj, "topCreamPanel", 4, typeof(Panel_4_4)).GetComponent<Panel_4_4>();
		basePanel.indicater = creamPanel.indicater = topPanel.indicater = creamTopPanel.indicater = scene.indicater;
		basePanel.CupCake = Pieces("baseCake");
		creamPanel.Cake_Pip = Toppings("Pips_");
		topPanel.Cake_Pip = Toppings("Toys_");
		creamTopPanel.CupCake = Pieces("topCream");
		creamPanel.Mid_obj_Frame = topPanel.Mid_obj_Frame = frame;
		scene.baseCakePanel = basePanel.gameObject;
		scene.baseCreamPanel = creamPanel.gameObject;
		scene.topCakePanel = topPanel.gameObject;
		scene.topCreamPanel = creamTopPanel.gameObject;
		scene.scrl1 = GameObject.Find("scrl1");
		scene.scrl2 = GameObject.Find("scrl2");
		scene.scrl3 = GameObject.Find("scrl3");
		scene.scrl4 = GameObject.Find("scrl4");
		foreach (var g in new[] { scene.baseCreamPanel, scene.topCakePanel, scene.topCreamPanel, scene.scrl2, scene.scrl3, scene.scrl4 }) Hidden(g);

		Button("Paused_Menu", null, -4.6f, 2.7f, go, "Paused_Fun");
		var pause = Scaled(Make("P_Bg", null, 0, 0), 0);
		pause.transform.localPosition = new Vector3(0, 0, -2f);
		Button("Home", pause, -1.5f, 0, go, "Home_Fun");
		Button("Back", pause, 0, 0, go, "Back_Fun");
		Button("Restart", pause, 1.5f, 0, go, "Restart_Fun");
		Button("P_Resume_X", pause, 2f, 1.2f, go, "Resume_Fun").GetComponent<tk2dButton>().enabled = false;
	}

	static void Scene5()
	{
		GameObject go = Make("Scene5", null, 0, 0, typeof(scene5));
		Make("Click_1", null, 0, 0, typeof(AudioSource));
		Make("tapToEat", null, 0, 2.4f);
		Make("doll", null, -8f, -0.5f);
		Button("Home", null, 7f, 2.4f, go, "home");
		Button("replay", null, 7f, 1.2f, go, "replay");
		Button("rateUs", null, 7f, 0, go, "rateUs");
		Button("eatAgain", null, 3.624594f, 5f, go, "eatagain");
		Hidden(Make("callout", Make("RateUsDialog", null, 0, 0, typeof(RateUSDailouge)), 0, 1f));
	}
}
