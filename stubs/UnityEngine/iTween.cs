// Replacement for the iTween plug-in (not on NuGet), written from the scripts' three calls.
// Each tween is a component on its object that moves a value evenly over the stand-in's frames;
// a new tween of the same kind on that object replaces the running one.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	float time, elapsed;
	Action<float> apply;

	/// <summary>
	/// The alpha of the SpriteRenderers of the object and its children goes to alpha.
	/// </summary>
	public static void FadeTo (GameObject target, float alpha, float time) {
		List<SpriteRenderer> sprites = new List<SpriteRenderer> ();
		Collect (target.transform, sprites);
		float[] from = sprites.ConvertAll (s => s.color.a).ToArray ();
		Begin (target, "fade", time, t => {
			for (int i = 0; i < sprites.Count; i++) sprites [i].color.a = from [i] + (alpha - from [i]) * t;
		});
	}

	public static void MoveTo (GameObject target, Vector3 position, float time) {
		Vector3 from = target.transform.position;
		Begin (target, "move", time, t => target.transform.position = from + (position - from) * t);
	}

	public static void RotateUpdate (GameObject target, Vector3 rotation, float time) {
		Vector3 from = target.transform.localRotation.eulerAngles;
		Begin (target, "rotate", time, t => target.transform.localRotation = Quaternion.Euler (from + (rotation - from) * t));
	}

	static void Collect (Transform t, List<SpriteRenderer> sprites) {
		SpriteRenderer s = t.GetComponent<SpriteRenderer> ();
		if (s != null) sprites.Add (s);
		foreach (Transform child in t) Collect (child, sprites);
	}

	static void Begin (GameObject target, string kind, float time, Action<float> apply) {
		foreach (Component c in target.components) {
			iTween running = c as iTween;
			if (running == null || running.kind != kind) continue;
			running.enabled = false;
			Destroy (running);
		}
		if (time <= 0) {
			apply (1);
			return;
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.time = time;
		tween.apply = apply;
	}

	void Update () {
		elapsed += Time.deltaTime;
		if (elapsed + 1e-4f < time) {
			apply (elapsed / time);
			return;
		}
		apply (1);
		enabled = false;
		Destroy (this);
	}
}
