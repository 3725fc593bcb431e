/*
 * Tests drive Body's Spa_Control and the hand's trigger scripts through the SceneTest helpers.
 * Each test builds objects by path, sets the numbers on Spa_Control, touches or clicks objects
 * with Host.Contact or Host.Click, and then advances time in 0.1 s frames with Host.Step or Wait.
 * The assertions fix which objects show, which sounds play, and the exact frame at which each
 * delayed step lands, so the waits are part of what is tested. Played pauses the sound after
 * reading it, so each check sees only plays since the previous check.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The step display, the tool buttons and the timed sequences on the hand.
/// </summary>
public class StationTests : SceneTest {
	[Fact]
	public void StepDisplayShowsOnlyTheNumberedObjectOfEachGroup () {
		// The tags pick the group, and the number at the end of each name is compared with the
		// matching int on Spa_Control. For example, intButton 2 keeps btn2 shown and hides btn1.
		GameObject btn1 = At ("btn1", "Button"), btn2 = At ("btn2", "Button"), mouse3 = At ("mouse3", "Mouse");
		GameObject muiten1 = At ("muiten1", "Muiten"), image2 = At ("image2", "Image"), mask = At ("mask", "Mask");
		Spa_Control control = Body ();
		control.intButton = 2;
		control.intMouse = 3;
		control.intMuiten = 1;
		control.intImage = 2;
		// One frame lets Spa_Control apply the numbers set above.
		Host.Step (0.1f);
		Assert.Equal (new[] { false, true, true, true, true }, new[] { btn1.activeSelf, btn2.activeSelf, mouse3.activeSelf, muiten1.activeSelf, image2.activeSelf });
		Assert.Equal (0, Alpha (mask));
		control.intButton = 1;
		// No object is named image7, so image2 is expected to hide: a number without a matching
		// object hides the whole group.
		control.intImage = 7;
		Host.Step (0.1f);
		Assert.Equal (new[] { true, false, false }, new[] { btn1.activeSelf, btn2.activeSelf, image2.activeSelf });
	}

	[Fact]
	public void ToolButtonsUnlockTheirStepAndHandOnTheirNumbers () {
		Spa_Control control = Body ();
		At ("nhac_button");
		GameObject dia = Hidden ("dia_gai/dia"), sound = At ("mouse_tong/mouse2");
		GameObject[] unlocked = { At ("mario_ozawa/bantay/bantay_xquang"), At ("mario_ozawa/bantay/bang_vt"), At ("vetban/v1"), At ("vetban/v2"), At ("bangtay/t1") };
		// The colliders and the AudioSource are switched off first, so the later assertions prove
		// that the buttons turn them back on.
		foreach (GameObject go in unlocked) go.collider2D.enabled = false;
		sound.audio.enabled = false;
		foreach (string name in new[] { "btn8", "btn1000", "btn2222", "btn4444", "btn11", "btn2", "btn6" }) At (name).AddComponent<Button_Enable> ();
		Button_Enable btn8 = At ("btn8").GetComponent<Button_Enable> ();
		// These numbers are expected to be copied onto Body's Spa_Control when btn8 is clicked.
		btn8.intButton = 3;
		btn8.intMouse = 4;
		btn8.intMuiten = 5;
		btn8.intImage = 6;
		Host.Step (0.1f);
		Host.Click (At ("btn8"));
		Assert.True (dia.activeSelf);
		Assert.True (Played ("nhac_button"));
		Assert.Equal (new[] { 3, 4, 5, 6 }, new[] { control.intButton, control.intMouse, control.intMuiten, control.intImage });
		// Only the combined effect of these five clicks is asserted: all five objects and the
		// mouse2 sound are unlocked.
		foreach (string name in new[] { "btn1000", "btn2222", "btn4444", "btn11", "btn2" }) Host.Click (At (name));
		Assert.All (unlocked, go => Assert.True (go.collider2D.enabled));
		Assert.True (sound.audio.enabled);
		// Each btn6 click is expected to show the next arrow. Click 1 shows muiten1, click 3 shows
		// muiten3, and each arrow is hidden just before its click.
		for (int tap = 1; tap <= 5; tap++) {
			Hidden ("mario_ozawa/bantay/muiten" + tap);
			Host.Click (At ("btn6"));
			Assert.True (At ("mario_ozawa/bantay/muiten" + tap).activeSelf);
		}
	}

	/// <summary>
	/// Each pair is a touch spot and the mouse shown on touch; the same name with "0" appended is
	/// the second mouse, shown later.
	/// </summary>
	static readonly string[][] Spots = {
		new[] { "dinh1", "mouse87" }, new[] { "dinh2", "mouse80" }, new[] { "dinh3", "mouse83" }, new[] { "dinh4", "mouse81" },
		new[] { "dinh5", "mouse82" }, new[] { "dinh6", "mouse86" }, new[] { "dinh7", "mouse85" }, new[] { "dinh8", "mouse84" }
	};

	GameObject ArrowScene () {
		Body ();
		At ("nhac_nhogai");
		GameObject tool = At ("tool");
		tool.AddComponent<ArrowTrigger> ();
		foreach (string[] spot in Spots) {
			At ("mario_ozawa/bantay/" + spot [0]);
			// Both mice start hidden, so that each later showing can be detected.
			Hidden ("mario_ozawa/bantay/" + spot [1]);
			Hidden ("mario_ozawa/bantay/" + spot [1] + "0");
		}
		Host.Step (0.1f);
		return tool;
	}

	[Fact]
	public void SpotTouchShowsItsMouseThenHidesTheSpotThenShowsTheSecondMouse () {
		// Per spot, timed from the touch: the collider turns off, intMuiten and intMouse clear,
		// and the first mouse shows. At 0.5 s the spot hides and nhac_nhogai plays (still active
		// at 0.4 s). At 3.0 s the second mouse shows (0.4+0.1+2.4+0.1), and it is still hidden at
		// 2.9 s.
		GameObject tool = ArrowScene ();
		Spa_Control control = At ("Body").GetComponent<Spa_Control> ();
		foreach (string[] names in Spots) {
			GameObject spot = At ("mario_ozawa/bantay/" + names [0]);
			GameObject second = At ("mario_ozawa/bantay/" + names [1] + "0");
			// Set to a nonzero value, so that clearing both to 0 on touch is visible.
			control.intMuiten = control.intMouse = 4;
			Host.Contact (tool, spot);
			Assert.False (spot.collider2D.enabled);
			Assert.Equal (0, control.intMuiten + control.intMouse);
			Assert.True (At ("mario_ozawa/bantay/" + names [1]).activeSelf);
			Wait (0.4f);
			Assert.True (spot.activeSelf);
			Assert.False (Played ("nhac_nhogai"));
			Wait (0.1f);
			Assert.False (spot.activeSelf);
			Assert.True (Played ("nhac_nhogai"));
			Wait (2.4f);
			Assert.False (second.activeSelf);
			Wait (0.1f);
			Assert.True (second.activeSelf);
		}
	}

	[Fact]
	public void SpotTouchedTwiceCountsOnce () {
		GameObject tool = ArrowScene ();
		GameObject spot = At ("mario_ozawa/bantay/dinh1"), second = At ("mario_ozawa/bantay/mouse870");
		Host.Contact (tool, spot);
		// Three seconds is 30 frames, enough for the second mouse's 3.0 s reveal after a touch.
		Wait (3);
		// Hidden again, so that a second reveal from the repeated touch would be caught.
		second.SetActive (false);
		Host.Contact (tool, spot);
		Wait (3);
		Assert.False (second.activeSelf);
	}

	[Fact]
	public void PinsMoveTheMarkerToEachSpotAndFinishAfterTheEighth () {
		Spa_Control control = Body ();
		At ("nhac_chogaivaobat");
		MouseHoleTrigger holes = At ("tool").AddComponent<MouseHoleTrigger> ();
		holes.mouse8 = At ("mouse8");
		Host.Step (0.1f);
		for (int i = 0; i < 8; i++) {
			// For i = 3 this is "mario_ozawa/bantay/mouse830"; its child dinh hides on the pin's
			// touch.
			string mouse = "mario_ozawa/bantay/mouse8" + i + "0";
			GameObject dinh = At (mouse + "/dinh"), gai = Hidden ("dia_gai/gai" + (i + 1)), pin = At ("hole" + i + "/ring/aa8" + i);
			// Each hole gets its own place and turn, so the marker is shown to copy the hole just
			// touched. For i = 3 that is (3, 6, 0) and 30 degrees.
			At ("hole" + i).transform.localPosition = new Vector3 (i, 2 * i, 0);
			At ("hole" + i).transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 10 * i));
			// Cleared first, so the 8 checked below comes from this pin.
			control.intMouse = 0;
			Host.Contact (At ("tool"), pin);
			Assert.True (Played ("nhac_chogaivaobat"));
			Assert.False (pin.collider2D.enabled);
			Assert.False (dinh.activeSelf);
			Assert.True (gai.activeSelf);
			Assert.True (At (mouse).activeSelf);
			Wait (0.1f);
			Assert.False (At (mouse).activeSelf);
			Assert.Equal (8, control.intMouse);
			Assert.Equal (new Vector3 (i, 2 * i, 0), holes.mouse8.transform.localPosition);
			Assert.Equal (10 * i, holes.mouse8.transform.localRotation.eulerAngles.z);
		}
		// Timed from the eighth pin: intMouse stays 8 through 2.9 s. At 3.0 s intMouse is 0 and
		// intButton and intImage are 9, and one second later dia_gai's alpha is 0.
		Wait (2.8f);
		Assert.Equal (8, control.intMouse);
		Wait (0.1f);
		Assert.Equal (new[] { 0, 9, 9 }, new[] { control.intMouse, control.intButton, control.intImage });
		Wait (1);
		Assert.Equal (0, Alpha (At ("dia_gai")));
	}

	[Fact]
	public void StitchingPlaysEachWoundsTimedSequenceThenHandsOnTheNumbers () {
		Spa_Control control = Body ();
		At ("nhac_khau");
		MouseSequenceTrigger stitching = At ("tool").AddComponent<MouseSequenceTrigger> ();
		stitching.mouse1 = At ("mouse1");
		stitching.SecondaryObject = At ("second");
		stitching.TertiaryObject = At ("third");
		stitching.intButton = 12;
		Host.Step (0.1f);
		// Per wound: stitches, the frame of the m step, the aa step, mouse1's and the third object's places, mouse1's turn.
		object[][] wounds = {
			new object[] { 7, 6.4f, 7.5f, new Vector3 (3.51f, -0.38f, 0), new Vector3 (-4.16f, 5.1f, 0), 0f },
			new object[] { 4, 3.4f, 4.5f, new Vector3 (2.95f, 0.1f, 0), new Vector3 (-4.96f, 4.49f, 0), 0f },
			new object[] { 4, 3.5f, 4.5f, new Vector3 (5.02f, -1.95f, 0), new Vector3 (-6.48f, 2.77f, 0), 309.6733f },
			new object[] { 5, 4.4f, 5.5f, new Vector3 (4.01f, -0.99f, 0), new Vector3 (-4.77f, 4.53f, 0), 0f }
		};
		// Four wounds in turn. Each touch on c1..c4 shows khauvt, clears intMouse, and starts that
		// wound's timeline, with times counted from the touch.
		for (int n = 1; n <= 4; n++) {
			int stitches = (int)wounds [n - 1] [0];
			float m = (float)wounds [n - 1] [1], aa = (float)wounds [n - 1] [2];
			string vl = "patient_character/bantay/vl/";
			GameObject khauvt = Hidden ("patient_character/bantay/khauvt" + n), wound = At (vl + "vetthuong" + n);
			for (int k = 1; k <= stitches; k++) Hidden (vl + "chikhau_vt" + n + "/" + k);
			// Set to 5 so the clear to 0 on touch can be seen.
			control.intMouse = 5;
			Host.Contact (At ("tool"), At ("c" + n));
			Assert.True (khauvt.activeSelf);
			Assert.Equal (0, control.intMouse);
			// Runs up to the aa step: aa 7.5 gives 75 frames. t adds 0.001 to the frame time so
			// that comparisons such as t >= 6.4 are not flipped by float rounding.
			for (int frame = 1; frame <= aa * 10 + 0.5f; frame++) {
				Host.Step (0.1f);
				float t = frame / 10f + 0.001f;
				// Stitch k shows from k - 0.6 s, so stitch 1 shows at 0.4 s and stitch 7 at 6.4 s.
				for (int k = 1; k <= stitches; k++) Assert.Equal (t >= k - 0.6f, At (vl + "chikhau_vt" + n + "/" + k).activeSelf);
				// nhac_khau plays on frames 4, 14, 24, and so on, once per stitch. With 7 stitches
				// that is frames 4 to 64.
				Assert.Equal (frame % 10 == 4 && frame < stitches * 10, Played ("nhac_khau"));
				Assert.Equal (t >= m, stitching.mouse1.transform.localPosition.Equals (wounds [n - 1] [3]));
				Assert.Equal (t >= m ? 1 : 0, control.intMouse);
				Assert.Equal (t < aa, khauvt.activeSelf);
				// kt was set true by SceneTest's constructor, so the touch must set it false until
				// the aa step.
				Assert.Equal (t >= aa, controllmouse.kt);
				// The wound stays opaque until its last stitch; after the loop its alpha must be
				// 0.
				if (t < stitches - 0.6f) Assert.Equal (1, Alpha (wound));
			}
			Assert.Equal (0, Alpha (wound));
			Assert.Equal (wounds [n - 1] [4], stitching.TertiaryObject.transform.localPosition);
			Assert.Equal (new Vector3 (-5.18f, -2.21f, 0), stitching.SecondaryObject.transform.localPosition);
			Assert.Equal ((float)wounds [n - 1] [5], stitching.mouse1.transform.localRotation.eulerAngles.z, 3);
		}
		// After the fourth wound's aa step, intButton stays 0 through 1.9 s and becomes the
		// configured 12 at 2.0 s.
		Wait (1.9f);
		Assert.Equal (0, control.intButton);
		Wait (0.1f);
		Assert.Equal (12, control.intButton);
	}

	[Fact]
	public void CharacterShownMirrorsTheChosenFlags () {
		// nv2 and nv4 start shown, so hiding them proves the finder follows the flags and not the
		// starting state.
		GameObject[] nv = { Hidden ("nv/nv1"), At ("nv/nv2"), Hidden ("nv/nv3"), At ("nv/nv4") };
		At ("finder").AddComponent<CharacterFinder> ();
		click_btn.Character3Chosen = true;
		Host.Step (0.1f);
		Assert.Equal (new[] { false, false, true, false }, System.Array.ConvertAll (nv, go => go.activeSelf));
		// Flags add up: with characters 1 and 3 chosen, both nv1 and nv3 show.
		click_btn.Character1Chosen = true;
		Host.Step (0.1f);
		Assert.Equal (new[] { true, false, true, false }, System.Array.ConvertAll (nv, go => go.activeSelf));
	}
}
