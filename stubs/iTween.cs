// Stand-in for iTween, the tweening library, written from its callers: Hash, ScaleTo, MoveTo and the
// easing names. A tween waits its "delay", then moves localScale (ScaleTo) or position (MoveTo) to
// the "x"/"y"/"z" given over its "time", and sends "oncomplete" to "oncompletetarget" (the tweened
// object when none is given). The curve is linear: there is no renderer here to show its shape.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutBounce, easeInOutBounce, easeOutBack, easeInOutElastic }

	Hashtable args;
	bool move, running, done;
	float begin;
	Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, false); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, true); }

	static void Launch(GameObject target, Hashtable args, bool move)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.move = move;
		tween.begin = Engine.time + tween.Number("delay", 0);
	}

	float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get { return move ? transform.position : transform.localScale; }
		set { if (move) transform.position = value; else transform.localScale = value; }
	}

	void Update()
	{
		if (done || Engine.time < begin) return;
		if (!running) from = Value;
		running = true;
		Vector3 to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
		float duration = Number("time", 1);
		float k = duration <= 0 ? 1 : Math.Min(1, (Engine.time - begin) / duration);
		Value = from + (to - from) * k;
		if (k < 1) return;
		done = true;
		GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
		if (args.ContainsKey("oncomplete"))
			target.SendMessage((string)args["oncomplete"]);
	}
}
