// Unity engine stand-in: scene loading (UnityEngine.SceneManagement), with the scenes in build order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static int? requested;
		internal static int loadedIndex;

		/// <summary>Adds a scene at the next build index; its builder creates the scene's objects.</summary>
		public static void AddScene(string name, Action build)
		{
			if (!scenes.Any(s => s.name == name)) scenes.Add((name, build));
		}

		public static void LoadScene(string name) => requested = scenes.FindIndex(s => s.name == name);
		public static void LoadScene(int index) => requested = index;

		/// <summary>At the end of the frame: every root not kept by DontDestroyOnLoad goes, then the scene is built.</summary>
		internal static void LoadPending()
		{
			if (requested == null) return;
			loadedIndex = requested.Value;
			requested = null;
			foreach (var g in GameObject.all.Where(g => g.transform.parent == null && !g.kept).ToList()) Engine.Kill(g);
			scenes[loadedIndex].build();
			Console.WriteLine("loaded " + scenes[loadedIndex].name);
		}
	}
}
