// The player: a console stand-in for the phone; typed commands, one a line, for touches, keys and looks.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Runs the frame loop; tests drive the same calls. Coordinates are world units.</summary>
public static class Player
{
	static void Main()
	{
		Scenes.Register();
		SceneManager.LoadScene(0);
		Engine.Frame();
		Run(Console.In);
	}

	/// <summary>A fresh start at the named scene.</summary>
	public static void Load(string scene)
	{
		Engine.Reset();
		Scenes.Register();
		SceneManager.LoadScene(scene);
		Engine.Frame();
	}

	public static void Wait(float seconds)
	{
		int frames = Math.Max(1, (int)Math.Round(seconds / Time.deltaTime));
		for (int i = 0; i < frames; i++) Engine.Frame();
	}

	public static void Press(float x, float y)
	{
		Engine.Pointer(x, y);
		Engine.Press();
		Engine.Frame();
	}

	public static void Press(string name)
	{
		GameObject g = Named(name);
		if (g == null) Console.WriteLine(name + ": not found");
		Vector3 p = g == null ? Camera.main.ScreenToWorldPoint(Input.mousePosition) : g.transform.position;
		Press(p.x, p.y);
	}

	public static void Move(float x, float y)
	{
		Engine.Pointer(x, y);
		Engine.Frame();
	}

	public static void Release()
	{
		Engine.Release();
		Engine.Frame();
	}

	public static void Tap(string name)
	{
		Press(name);
		Release();
	}

	public static void Key(string name)
	{
		Engine.Hold((KeyCode)Enum.Parse(typeof(KeyCode), name));
		Engine.Frame();
	}

	/// <summary>The object by name, shown or hidden.</summary>
	public static GameObject Named(string name) => GameObject.Find(name) ?? GameObject.all.FirstOrDefault(g => g.name == name);

	public static string Show(string name)
	{
		GameObject g = Named(name);
		if (g == null) return name + ": not found";
		Transform t = g.transform;
		var playing = new[] {
			g.GetComponent<AudioSource>()?.isPlaying == true ? "audio" : null,
			g.GetComponent<ParticleSystem>()?.isPlaying == true ? "particle" : null,
			g.GetComponent<tk2dSpriteAnimator>()?.Playing == true ? "animator" : null }.Where(s => s != null);
		return string.Format(CultureInfo.InvariantCulture, "{0}: active {1}, position {2}, scale {3}, rotation z {4:0.##}, parent {5}, playing {6}",
			name, g.activeInHierarchy, t.position, t.localScale, t.localRotation.eulerAngles.z,
			t.parent == null ? "none" : t.parent.name, playing.Any() ? string.Join(" ", playing) : "nothing");
	}

	public static void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null)
		{
			string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) continue;
			Func<int, float> number = i => float.Parse(w[i], CultureInfo.InvariantCulture);
			string rest = w.Length > 1 ? string.Join(" ", w.Skip(1)) : "";
			switch (w[0])
			{
				case "wait": Wait(number(1)); break;
				case "press" when w.Length == 3: Press(number(1), number(2)); break;
				case "press": Press(rest); break;
				case "move": Move(number(1), number(2)); break;
				case "release": Release(); break;
				case "tap": Tap(rest); break;
				case "key": Key(rest); break;
				case "show": Console.WriteLine(Show(rest)); Engine.Frame(); break;
				default: Console.WriteLine("unknown command: " + line); Engine.Frame(); break;
			}
		}
	}
}
