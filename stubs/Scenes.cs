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

	static void Scene2()
	{
	}

	static void Scene3()
	{
	}

	static void Scene4()
	{
	}

	static void Scene5()
	{
	}
}
