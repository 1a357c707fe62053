// iTween replacement: real move, rotate and scale tweens with the calls and keys src/ uses.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// A tween runs as a component on its object, so it waits while the object is hidden; a new tween
/// of the same kind on an object replaces the running one. On completion it sends oncomplete to
/// oncompletetarget (default: the object).
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeInBack, easeOutBounce }
	public enum LoopType { none, loop, pingPong }
	enum Kind { move, rotate, scale }

	Kind kind;
	bool by, running, begun;
	Hashtable args;
	float elapsed, duration;
	Vector3 from, to;

	/// <summary>Pairs of key and value; keys are read case-insensitively.</summary>
	public static Hashtable Hash(params object[] pairs)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < pairs.Length; i += 2) table[pairs[i]] = pairs[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, Kind.move, false, args);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, Kind.rotate, false, args);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, Kind.scale, false, args);
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, Kind.rotate, true, args);

	static void Launch(GameObject target, Kind kind, bool by, Hashtable args)
	{
		var t = target.GetComponents<iTween>().FirstOrDefault(c => c.kind == kind) ?? target.AddComponent<iTween>();
		t.kind = kind;
		t.by = by;
		t.args = args;
		t.elapsed = 0f;
		t.running = true;
		t.begun = false;
	}

	float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	bool Local => kind != Kind.move || args["islocal"] is bool b && b;

	Vector3 Current => kind == Kind.move ? (Local ? transform.localPosition : transform.position)
		: kind == Kind.rotate ? transform.localRotation.eulerAngles : transform.localScale;

	void Apply(Vector3 v)
	{
		if (kind == Kind.scale) transform.localScale = v;
		else if (kind == Kind.rotate) transform.localRotation = Quaternion.Euler(v.x, v.y, v.z);
		else if (Local) transform.localPosition = v;
		else transform.position = v;
	}

	void Begin()
	{
		from = Current;
		string whole = kind == Kind.move ? "position" : kind == Kind.rotate ? "rotation" : "scale";
		if (by) to = from + new Vector3(Number("x", 0), Number("y", 0), Number("z", 0));
		else if (args[whole] is Vector3 v) to = v;
		else to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		float distance = (to - from).magnitude;
		duration = args.ContainsKey("time") ? Number("time", 1) : args.ContainsKey("speed") ? distance / Number("speed", 1) : 1f;
		begun = true;
	}

	void Update()
	{
		if (!running) return;
		elapsed += Time.deltaTime;
		if (!begun)
		{
			float delay = Number("delay", 0);
			if (elapsed < delay) return;
			elapsed -= delay;
			Begin();
		}
		float p = duration <= 0 ? 1 : Math.Min(1f, elapsed / duration);
		Apply(from + (to - from) * Ease(p));
		if (p < 1) return;
		elapsed = 0;
		var loop = args["looptype"] is LoopType l ? l : LoopType.none;
		if (loop == LoopType.pingPong) (from, to) = (to, from);
		if (loop != LoopType.none) return;
		running = false;
		if (args["oncomplete"] is string message) (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
	}

	/// <summary>The easing curves: linear and Penner's back and bounce equations.</summary>
	float Ease(float t)
	{
		const float s = 1.70158f;
		switch (args["easetype"] is EaseType e ? e : EaseType.linear)
		{
			case EaseType.easeOutBack:
				t -= 1;
				return t * t * ((s + 1) * t + s) + 1;
			case EaseType.easeInBack:
				return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f;
				return 7.5625f * t * t + 0.984375f;
			default:
				return t;
		}
	}
}
