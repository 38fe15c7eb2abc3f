// Small working replacement for the iTween tween library: Hash, MoveTo and FadeTo only. A tween
// starts after its "delay" and runs linearly over "time" seconds (1 when not given), frame by
// frame; a new tween of the same kind on an object replaces the older one. Ease keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable move, fade;
	float moveClock, fadeClock;
	Vector3 moveFrom;
	GUIElement[] faded;
	float[] fadeFrom;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	// Moves the object's position to the "x", "y" and "z" given; the other axes stay.
	public static void MoveTo (GameObject target, Hashtable args) {
		iTween tween = On(target);
		tween.move = args;
		tween.moveClock = 0;
	}

	// Fades the colours of the object's GUI elements and its children's to "alpha".
	public static void FadeTo (GameObject target, Hashtable args) {
		iTween tween = On(target);
		tween.fade = args;
		tween.fadeClock = 0;
	}

	static iTween On (GameObject target) {
		iTween tween = target.GetComponent<iTween>();
		return tween ? tween : target.AddComponent<iTween>();
	}

	static float Number (Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	// Runs one frame of a tween: how far it has come, from 0 to 1, or -1 while its delay lasts;
	// starting is true in the frame that it begins.
	static float Advance (Hashtable args, ref float clock, out bool starting) {
		float delay = Number(args, "delay", 0);
		float time = Number(args, "time", 1);
		starting = clock <= delay;
		clock += Time.deltaTime;
		if (clock < delay) return -1;
		return time > 0 ? Math.Min(1, (clock - delay) / time) : 1;
	}

	void Update () {
		bool starting;
		float t;
		if (move != null && (t = Advance(move, ref moveClock, out starting)) >= 0) {
			if (starting) moveFrom = transform.position;
			Vector3 to = new Vector3(Number(move, "x", moveFrom.x), Number(move, "y", moveFrom.y), Number(move, "z", moveFrom.z));
			transform.position = moveFrom + new Vector3((to.x - moveFrom.x) * t, (to.y - moveFrom.y) * t, (to.z - moveFrom.z) * t);
			if (t >= 1) move = null;
		}
		if (fade != null && (t = Advance(fade, ref fadeClock, out starting)) >= 0) {
			if (starting) {
				faded = GetComponentsInChildren<GUIElement>();
				fadeFrom = new float[faded.Length];
				for (int i = 0; i < faded.Length; i++) fadeFrom[i] = faded[i].color.a;
			}
			float alpha = Number(fade, "alpha", 0);
			for (int i = 0; i < faded.Length; i++) faded[i].color.a = fadeFrom[i] + (alpha - fadeFrom[i]) * t;
			if (t >= 1) fade = null;
		}
	}
}
