using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the game's statics at their first values.
/// </summary>
public abstract class SceneTest {
	Dictionary<string, GameObject> made = new Dictionary<string, GameObject> ();

	protected SceneTest () {
		Host.Reset ();
		controllmouse.kt = true;
		click_btn.Board1Active = true;
		click_btn.Board2Active = click_btn.Board3Active = false;
		click_btn.Character1Chosen = click_btn.Character2Chosen = click_btn.Character3Chosen = click_btn.Character4Chosen = false;
		dao_chuacai.check = thaynhan.check = 0;
		thaynhan.tenIgo = thay_tong.tennhan = thay_hoavan.tennhan = null;
		btnSound.musicPause = false;
	}

	/// <summary>
	/// The object at a path such as "mario_ozawa/bantay/dinh1", built with its parents where
	/// missing; each new one has a Collider2D, a SpriteRenderer and an AudioSource.
	/// </summary>
	protected GameObject At (string path, string tag = "Untagged") {
		GameObject go;
		if (made.TryGetValue (path, out go) && go) return go;
		int cut = path.LastIndexOf ('/');
		go = new GameObject (path.Substring (cut + 1));
		go.tag = tag;
		if (cut > 0) go.transform.parent = At (path.Substring (0, cut)).transform;
		go.AddComponent<Collider2D> ();
		go.AddComponent<SpriteRenderer> ();
		go.AddComponent<AudioSource> ();
		made [path] = go;
		return go;
	}

	protected Spa_Control Body () {
		return At ("Body", "Body").AddComponent<Spa_Control> ();
	}

	protected GameObject Hidden (string path) {
		GameObject go = At (path);
		go.SetActive (false);
		return go;
	}

	protected bool Played (string sound) {
		bool playing = At (sound).audio.isPlaying;
		At (sound).audio.Pause ();
		return playing;
	}

	protected static float Alpha (GameObject go) {
		return go.GetComponent<SpriteRenderer> ().color.a;
	}

	protected static void Wait (float seconds) {
		Host.Step (0.1f, (int)System.Math.Round (seconds * 10));
	}
}
