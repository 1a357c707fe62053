// Unity engine stand-in: the player's frame loop (fixed 1/30 s), coroutines, mouse, camera, scenes and log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>Start, mouse messages, Update, coroutines, then deferred destroys and a requested scene load.</summary>
	public static class Engine
	{
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int frame; }

		static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
		static GameObject pressed;
		static int frame;

		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		/// <summary>Runs a coroutine to its next yield; as in Unity, one that throws is logged and ends.</summary>
		static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return false;
			}
			// Only WaitForSeconds delays; any other yield, a nested coroutine too, resumes next
			// frame, where Unity waits for that coroutine.
			r.at = Time.now + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
			r.frame = frame;
			return true;
		}

		static List<MonoBehaviour> Live() => GameObject.all.Where(g => g.activeInHierarchy)
			.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		static void Send(GameObject target, string message)
		{
			if (target == null || !target.activeInHierarchy) return;
			foreach (var b in target.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList()) b.Message(message, null);
		}

		public static void Frame()
		{
			frame++;
			Time.now += Time.deltaTime;
			// Only Start, Update and mouse messages are sent; Awake, OnEnable, OnDisable and
			// OnDestroy never run, unlike Unity.
			foreach (var b in Live().Where(b => !b.started))
			{
				b.started = true;
				b.Message("Start", null);
			}
			if (Input.down) Send(pressed = Physics.Hit(Camera.main.ScreenToWorldPoint(Input.mousePosition))?.gameObject, "OnMouseDown");
			else if (Input.held) Send(pressed, "OnMouseDrag");
			if (Input.up) Send(pressed, "OnMouseUp");
			foreach (var b in Live().Where(b => b.started && !b.destroyed && b.gameObject.activeInHierarchy && b.enabled)) b.Message("Update", null);
			foreach (var r in routines.ToList())
			{
				// A coroutine on an inactive object pauses and resumes on reactivation; Unity
				// stops it for good.
				if (r.owner.destroyed) routines.Remove(r);
				else if (r.owner.gameObject.activeInHierarchy && r.frame < frame && Time.now >= r.at - 1e-6 && !Step(r)) routines.Remove(r);
			}
			foreach (var d in destroys.Where(d => Time.now >= d.at - 1e-6).ToList())
			{
				destroys.Remove(d);
				Kill(d.target);
			}
			SceneManager.LoadPending();
			Input.down = Input.up = false;
			// A held key lasts one frame, so GetKey is true once per Key command, not while held
			// as in Unity.
			Input.key = null;
		}

		internal static void Kill(Object target)
		{
			if (target.destroyed) return;
			target.destroyed = true;
			if (target is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			var g = (GameObject)target;
			foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
			g.transform.parent?.children.Remove(g.transform);
			foreach (var part in g.components) part.destroyed = true;
			GameObject.all.Remove(g);
		}

		/// <summary>A fresh start for each test: every object goes, kept ones too.</summary>
		public static void Reset()
		{
			foreach (var g in GameObject.all.ToList()) Kill(g);
			routines.Clear();
			destroys.Clear();
			pressed = null;
			Input.down = Input.held = Input.up = false;
		}

		public static void Pointer(float x, float y) => Input.mousePosition = Camera.WorldToScreenPoint(x, y);
		public static void Press() => Input.down = Input.held = true;
		public static void Release() { Input.held = false; Input.up = true; }
		public static void Hold(KeyCode key) => Input.key = key;
	}

	public static class Time
	{
		internal static double now;
		public const float deltaTime = 1f / 30f;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static bool down, held, up;
		internal static KeyCode? key;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetKey(KeyCode k) => key == k;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	/// <summary>One orthographic camera at (0,0,-10): screen 1280x800, 125 pixels a unit.</summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 640f) / 125f, (p.y - 400f) / 125f, p.z - 10f);
		public Ray ScreenPointToRay(Vector3 p) => new Ray { origin = ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)) };
		internal static Vector3 WorldToScreenPoint(float x, float y) => new Vector3(x * 125f + 640f, y * 125f + 400f, 0f);
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			// Direction and maxDistance are ignored: the hit is the box under the origin, not
			// Unity's cast along the ray.
			hit = new RaycastHit { collider = Hit(ray.origin) };
			return hit.collider != null;
		}

		/// <summary>The nearest active box under the point: lowest z, then the newest object.</summary>
		internal static BoxCollider Hit(Vector3 p) => GameObject.all.Where(g => g.activeInHierarchy)
			.Select(g => g.GetComponent<BoxCollider>()).Where(c => c != null && c.Contains(p))
			.OrderBy(c => c.transform.position.z).ThenByDescending(c => c.gameObject.id).FirstOrDefault();
	}

	public static class Application
	{
		public static int loadedLevel => SceneManager.loadedIndex;
		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
		public static void LoadLevel(int index) => SceneManager.LoadScene(index);
		public static void OpenURL(string url) => Console.WriteLine("open URL " + url);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
