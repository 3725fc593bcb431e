// The start: does the engine's part for one rub step of a station scene. It builds the objects the
// scene holds, runs frames, drags the tool onto the mask and rubs it three times; the game's own
// scripts do the work.
using System;
using UnityEngine;

public static class Program {
	public static void Main () {
		GameObject camera = new GameObject ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0, 0, -10);

		GameObject body = new GameObject ("Body");
		body.tag = "Body";
		Spa_Control control = body.AddComponent<Spa_Control> ();
		control.intButton = 1;
		control.intMouse = 1;

		GameObject btn1 = Thing ("btn1", "Button");
		GameObject btn2 = Thing ("btn2", "Button");
		GameObject mask = Thing ("vet_ban", "Mask");
		mask.AddComponent<SpriteRenderer> ();
		mask.transform.position = new Vector3 (2, 1, 0);
		new GameObject ("nhac_xoathuoc").AddComponent<AudioSource> ();

		GameObject mouse1 = Thing ("mouse1", "Mouse");
		mouse1.AddComponent<controllmouse> ();
		Mouse_Mask_Collision rub = mouse1.AddComponent<Mouse_Mask_Collision> ();
		rub.maskObj = mask;
		rub.countCollision = 3;
		rub.fromToFade = new Vector2 (1, 0);
		rub.intMouse = 1;
		rub.intButton = 2;

		Host.Step (0.1f, 2);
		// Screen point (496, 288) is world (2, 1) for the plain camera of 800 x 480 pixels.
		Host.Drag (mouse1, new Vector3 (496, 288, 0));
		Console.WriteLine ("tool at " + mouse1.transform.position.x.ToString ("0.00") + ", " + mouse1.transform.position.y.ToString ("0.00"));
		for (int i = 1; i <= 3; i++) {
			Host.Contact (mouse1, mask);
			Host.Step (0.1f, 10);
			Console.WriteLine ("rub " + i + ": mask alpha " + mask.GetComponent<SpriteRenderer> ().color.a.ToString ("0.00"));
		}
		foreach (GameObject btn in new GameObject[] { btn1, btn2 }) {
			if (btn.activeSelf) Console.WriteLine ("shown: " + btn.name);
		}
	}

	static GameObject Thing (string name, string tag) {
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.AddComponent<Collider2D> ();
		return go;
	}
}
