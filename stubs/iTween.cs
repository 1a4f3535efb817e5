// Stand-in for the iTween tween library, written from the calls the scripts make: a tween is a
// component on the moved object, advanced by its Update.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// The stub has only these two of iTween's ease types.
	/// </summary>
	public enum EaseType { linear, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind;
	bool local, backward;
	Vector3 from, to;
	float duration, elapsed;
	EaseType ease;
	LoopType loop;
	string oncomplete;
	GameObject oncompleteTarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "move");
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "scale");
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "rotate");
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) Destroy(tween);
	}

	public static int Count(GameObject target)
	{
		return target.GetComponents<iTween>().Length;
	}

	public static void Pause(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) tween.enabled = false;
	}

	public static void Resume(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) tween.enabled = true;
	}

	/// <summary>
	/// Replaces a running tween of the same kind. Axes not given keep their value; speed gives
	/// the duration as distance / speed.
	/// </summary>
	static void Launch(GameObject target, Hashtable args, string kind)
	{
		foreach (iTween old in target.GetComponents<iTween>())
		{
			if (old.kind == kind) Destroy(old);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.from = tween.Value();
		tween.to = new Vector3(Number(args, "x", tween.from.x), Number(args, "y", tween.from.y), Number(args, "z", tween.from.z));
		tween.duration = args.ContainsKey("speed") ? (tween.to - tween.from).magnitude / Number(args, "speed", 1f) : Number(args, "time", 1f);
		// With no easetype the stub moves linearly, unlike iTween, whose default ease type is
		// easeOutExpo.
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
		tween.loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompleteTarget = args.ContainsKey("oncompleteTarget") ? (GameObject)args["oncompleteTarget"] : target;
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value()
	{
		if (kind == "scale") return transform.localScale;
		if (kind == "rotate") return transform.localEulerAngles;
		return local ? transform.localPosition : transform.position;
	}

	void Apply(Vector3 value)
	{
		if (kind == "scale") transform.localScale = value;
		else if (kind == "rotate") transform.localEulerAngles = value;
		else if (local) transform.localPosition = value;
		else transform.position = value;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float done = duration > 0f ? Mathf.Clamp(elapsed / duration, 0f, 1f) : 1f;
		Vector3 start = backward ? to : from, end = backward ? from : to;
		Apply(start + (end - start) * Ease(done));
		if (done < 1f) return;
		elapsed = 0f;
		if (loop == LoopType.pingPong) backward = !backward;
		if (loop != LoopType.none) return;
		Destroy(this);
		if (!string.IsNullOrEmpty(oncomplete)) oncompleteTarget.SendMessage(oncomplete);
	}

	/// <summary>
	/// easeOutElastic overshoots the end and settles on it with a damped swing.
	/// </summary>
	float Ease(float t)
	{
		if (ease == EaseType.linear || t <= 0f || t >= 1f) return t;
		return (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI / 3)) + 1);
	}
}
