// Stand-in for the iTween tween library, written from the calls the game's scripts make; it is not
// iTween's code. A tween is a behaviour on the object it moves or turns, run by the engine's Update.
// Every ease type moves linearly.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none, loop, pingPong }

	Hashtable args;
	bool turns, shakes, local, looping, running = true;
	Vector3 from, to;
	float duration, elapsed;

	/// <summary>The tween's arguments; keys match without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>
	/// Moves to "position", or to "x"/"y"/"z" with the other axes kept, over "time" seconds or at
	/// "speed"; "islocal" moves localPosition. Then sends "onComplete" to "onCompleteTarget".
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		bool local = args["islocal"] is true;
		Vector3 from = local ? target.transform.localPosition : target.transform.position;
		Vector3 to = args["position"] is Vector3 position ? position : Axes(args, from);
		Vector3 way = to - from;
		float distance = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
		float time = args.ContainsKey("time") || !args.ContainsKey("speed") ? Number(args, "time", 1f) : distance / Number(args, "speed", 1f);
		Begin(target, args, false, from, to, time).local = local;
	}

	/// <summary>Shakes the rotation about where it began by up to "x"/"y"/"z" degrees, fading over "time".</summary>
	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.localEulerAngles;
		iTween tween = Begin(target, args, true, from, new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f)), Number(args, "time", 1f));
		tween.shakes = true;
		tween.looping = args.ContainsKey("looptype");
	}

	/// <summary>Turns to the "x"/"y"/"z" angles given over "time".</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.localEulerAngles;
		Begin(target, args, true, from, Axes(args, from), Number(args, "time", 1f));
	}

	/// <summary>Ends every tween on the object, without callback.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
			tween.End();
	}

	/// <summary>A new tween replaces the one of its kind (move or turn) running on the object.</summary>
	static iTween Begin(GameObject target, Hashtable args, bool turns, Vector3 from, Vector3 to, float duration)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.turns == turns)
				running.End();
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.turns = turns;
		tween.from = from;
		tween.to = to;
		tween.duration = duration;
		return tween;
	}

	static Vector3 Axes(Hashtable args, Vector3 kept)
	{
		return new Vector3(Number(args, "x", kept.x), Number(args, "y", kept.y), Number(args, "z", kept.z));
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	void End()
	{
		running = false;
		Destroy(this);
	}

	void Update()
	{
		if (!running)
			return;
		elapsed += Time.deltaTime;
		if (looping && elapsed >= duration)
			elapsed -= duration;
		float t = duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f;
		if (shakes)
			transform.localEulerAngles = from + to * ((1 - t) * (float)Math.Sin(elapsed * 40));
		else
		{
			Vector3 now = from + (to - from) * t;
			if (turns)
				transform.localEulerAngles = now;
			else if (local)
				transform.localPosition = now;
			else
				transform.position = now;
		}
		if (t < 1)
			return;
		End();
		if (args["oncomplete"] is string message)
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message);
	}
}
