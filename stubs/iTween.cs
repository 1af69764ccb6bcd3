// Stand-in for iTween, the tweening library: a small working replacement. MoveTo, RotateTo and
// ScaleTo tween the object's position, rotation or scale over a time or at a speed (1 s by default),
// with linear, easeOutQuad or easeOutBounce easing, once, looping or ping-ponging; at the end of a
// tween that runs once, oncomplete is sent to oncompletetarget (by default the tweened object).
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Each tween lives as an iTween component on the object and replaces any earlier one of the same
/// kind. Its Update advances by Time.deltaTime and lerps between the value captured at launch and
/// the target. It removes itself when a one-shot tween ends, and a speed argument becomes a time of
/// distance divided by speed.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Vector3 from, to;
	float duration, elapsed;
	bool backwards;
	EaseType easeType;
	LoopType loopType;
	string oncomplete;
	GameObject oncompletetarget;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "position", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotation", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) Destroy(tween);
	}

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween>())
			if (old.kind == kind) Destroy(old);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = tween.Value;
		Vector3 to = args[kind] is Vector3 v ? v : tween.from;
		if (args["x"] != null) to.x = Convert.ToSingle(args["x"]);
		if (args["y"] != null) to.y = Convert.ToSingle(args["y"]);
		if (args["z"] != null) to.z = Convert.ToSingle(args["z"]);
		tween.to = to;
		tween.duration = args["speed"] != null ? (to - tween.from).magnitude / Convert.ToSingle(args["speed"])
			: args["time"] != null ? Convert.ToSingle(args["time"]) : 1f;
		tween.easeType = args["easeType"] is EaseType e ? e : EaseType.linear;
		tween.loopType = args["loopType"] is LoopType l ? l : LoopType.none;
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
	}

	Vector3 Value
	{
		get { return kind == "position" ? transform.position : kind == "rotation" ? transform.eulerAngles : transform.localScale; }
		set
		{
			if (kind == "position") transform.position = value;
			else if (kind == "rotation") transform.eulerAngles = value;
			else transform.localScale = value;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
		float eased = Ease(easeType, t);
		Value = backwards ? Vector3.Lerp(to, from, eased) : Vector3.Lerp(from, to, eased);
		if (t < 1f) return;
		elapsed = 0f;
		if (loopType == LoopType.pingPong) backwards = !backwards;
		else if (loopType == LoopType.none)
		{
			Destroy(this);
			if (oncomplete != null) oncompletetarget.SendMessage(oncomplete);
		}
	}

	static float Ease(EaseType type, float t)
	{
		if (type == EaseType.easeOutQuad) return -t * (t - 2f);
		if (type != EaseType.easeOutBounce) return t;
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
