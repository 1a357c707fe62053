// Unity engine stand-in: objects, components and 2D transforms, only what src/ and the other stand-ins use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj != null) Engine.destroys.Add((obj, Time.now + t));
		}

		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be cloned; passing a component throws here, while Unity clones
			// its object and returns the component copy.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object =>
			GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).FirstOrDefault(c => !(c is Behaviour b) || b.enabled);
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		static int created;
		internal readonly int id = ++created;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform(this);
			all.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes; OnEnable and OnDisable are not sent as Unity sends them.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public IEnumerable<T> GetComponents<T>() => components.OfType<T>();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			// Awake is not called on the new component here, unlike Unity's AddComponent.
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			return c;
		}

		/// <summary>Calls the method on every behaviour of this object; one returning IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method no behaviour has is skipped silently, whereas Unity's default SendMessage
			// logs an error when nothing receives it.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Message(methodName, value);
		}

		internal GameObject Copy(Transform parent)
		{
			var g = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			g.transform.SetParent(parent);
			g.transform.localPosition = transform.localPosition;
			g.transform.localScale = transform.localScale;
			g.transform.localRotation = transform.localRotation;
			foreach (var c in components)
			{
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = g;
				// Every field, private ones too, is copied unless marked NonSerialized, whereas
				// Unity's Instantiate copies only serialized fields.
				for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(n, f.GetValue(c));
				g.components.Add(n);
			}
			foreach (var child in transform.children) child.gameObject.Copy(g.transform);
			return g;
		}

		/// <summary>Takes this object and its children out of the scene, as a prefab.</summary>
		internal GameObject Unlist()
		{
			all.Remove(this);
			foreach (var child in transform.children) child.gameObject.Unlist();
			return this;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		[NonSerialized] internal bool started;

		public static void print(object message) => Debug.Log(message);

		public void StartCoroutine(string methodName) => Message(methodName, null);

		/// <summary>Calls a method by name, with the value where it takes one; Unity logs a script's exception and goes on.</summary>
		internal void Message(string name, object value)
		{
			var key = (GetType(), name);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try
			{
				if (m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null) is IEnumerator routine) Engine.Run(this, routine);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	/// <summary>Plain 2D: a child's world position is its parent's plus the parent's world scale times its local position.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 euler;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		internal Transform(GameObject owner) { go = owner; }

		public Quaternion localRotation { get => Quaternion.Euler(euler.x, euler.y, euler.z); set => euler = value.eulerAngles; }
		public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition);
			set
			{
				if (parentTransform == null) { localPosition = value; return; }
				Vector3 d = value - parentTransform.position, s = parentTransform.lossyScale;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public Vector3 forward
		{
			get
			{
				double x = euler.x * Math.PI / 180, y = euler.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(y) * Math.Cos(x)), (float)-Math.Sin(x), (float)(Math.Cos(y) * Math.Cos(x)));
			}
		}

		public Transform parent { get => parentTransform; set => SetParent(value); }

		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			newParent?.children.Add(this);
			// Only world position is kept on reparenting; Unity also keeps world rotation and
			// scale by changing the local ones.
			position = world;
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		public void SetSiblingIndex(int index)
		{
			// A root transform throws here, whereas Unity reorders it among the scene roots.
			var list = parentTransform.children;
			list.Remove(this);
			list.Insert(Math.Min(index, list.Count), this);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
