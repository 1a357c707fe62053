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

	static GameObject Sounds()
	{
		Make("Click_1", null, 0, 0, typeof(AudioSource));
		return Make("sparkle", null, 0, 0, typeof(ParticleSystem));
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
	static GameObject Hand(string hand, string item, float x, float y, float handY = 0)
	{
		return Make(item, Make(hand, null, 10, handY), x, y, typeof(Drag));
	}

	static void Scene2()
	{
		var scene = Make("Scene2", null, 0, 0).AddComponent<scene2>();
		Sounds();
		Make("spSound", null, 0, 0, typeof(AudioSource));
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
		Make("spSound", null, 0, 0, typeof(AudioSource));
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

	static void Scene4()
	{
	}

	static void Scene5()
	{
	}
}
