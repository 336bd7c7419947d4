// Replacement for the iTween tweening library, written here from the game's calls alone: MoveTo, ScaleTo
// and RotateTo with the keys the scripts pass (case-insensitive; numbers as int, float or double).
// Each tween is a component on its object, run by the frame loop: real interpolation over time with
// delay, speed, easing, loops and an oncomplete message at the end.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }

	public enum EaseType { linear, easeOutElastic, easeInElastic, easeInOutElastic }

	string kind;
	Hashtable args;
	float time, elapsed;
	bool paused, running;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }

	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }

	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }

	public static void Stop (GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween> ())
			t.End ();
	}

	public static void Pause (GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween> ())
			t.paused = true;
	}

	public static void Resume (GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween> ())
			t.paused = false;
	}

	// A new tween of the same kind replaces the one running on the object.
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween> ())
			if (old.kind == kind)
				old.End ();
		iTween t = target.AddComponent<iTween> ();
		t.kind = kind;
		t.args = args;
	}

	void End ()
	{
		enabled = false;
		Destroy (this);
	}

	void Update ()
	{
		if (paused)
			return;
		elapsed += Time.deltaTime;
		if (!running) {
			if (elapsed < Number ("delay", 0))
				return;
			elapsed -= Number ("delay", 0);
			Begin ();
		}
		LoopType loop = args.ContainsKey ("looptype") ? (LoopType)args ["looptype"] : LoopType.none;
		if (elapsed >= time && loop == LoopType.none) {
			Set (to);
			End ();
			string message = args ["oncomplete"] as string;
			if (!string.IsNullOrEmpty (message))
				((args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage (message);
			return;
		}
		if (elapsed >= time) {
			// A loop starts again from the beginning; a ping-pong turns back at each end.
			int laps = (int)(elapsed / time);
			elapsed -= laps * time;
			if (loop == LoopType.pingPong && laps % 2 == 1) {
				Vector3 turn = from;
				from = to;
				to = turn;
			}
		}
		Set (from + (to - from) * Ease (elapsed / time));
	}

	// The start is read when the delay is over; an axis that is not given keeps its value.
	void Begin ()
	{
		running = true;
		from = Get ();
		to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		time = Math.Max (args.ContainsKey ("speed") ? Vector3.Distance (from, to) / Number ("speed", 1) : Number ("time", 1), 0.00001f);
	}

	float Number (string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	bool local { get { return args.ContainsKey ("islocal") && (bool)args ["islocal"]; } }

	Vector3 Get ()
	{
		if (kind == "scale")
			return transform.localScale;
		if (kind == "rotate")
			return transform.eulerAngles;
		return local ? transform.localPosition : transform.position;
	}

	void Set (Vector3 value)
	{
		if (kind == "scale")
			transform.localScale = value;
		else if (kind == "rotate")
			transform.eulerAngles = value;
		else if (local)
			transform.localPosition = value;
		else
			transform.position = value;
	}

	// The share of the way covered at t (0 to 1) for each ease; the elastic ones overshoot and settle.
	float Ease (float t)
	{
		EaseType ease = args.ContainsKey ("easetype") ? (EaseType)args ["easetype"] : EaseType.linear;
		if (ease == EaseType.easeOutElastic)
			return (float)(Math.Pow (2, -10 * t) * Math.Sin ((10 * t - 0.75) * (2 * Math.PI / 3)) + 1);
		if (ease == EaseType.easeInElastic)
			return (float)(-Math.Pow (2, 10 * t - 10) * Math.Sin ((10 * t - 10.75) * (2 * Math.PI / 3)));
		if (ease == EaseType.easeInOutElastic)
			return (float)(t < 0.5
				? -Math.Pow (2, 20 * t - 10) * Math.Sin ((20 * t - 11.125) * (2 * Math.PI / 4.5)) / 2
				: Math.Pow (2, -20 * t + 10) * Math.Sin ((20 * t - 11.125) * (2 * Math.PI / 4.5)) / 2 + 1);
		return t;
	}

	public override string ToString () { return "iTween " + kind + (paused ? " paused" : ""); }
}
