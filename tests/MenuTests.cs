using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Menus, decoration, music, the finale and the screen helpers.
/// </summary>
public class MenuTests : SceneTest {
	[Fact]
	public void MenuChoosesACharacterThenLoadsTheNextScene () {
		At ("nhac_button");
		At ("btn_play").AddComponent<click_btn> ();
		// A frame runs so the scripts have started before the first click.
		Host.Step (0.1f);
		Host.Click (At ("btn_play"));
		// The load comes one second after the click, so it is checked just before and at the mark.
		Wait (0.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Wait (0.1f);
		Assert.Equal ("select_nv", Application.loadedLevelName);
		// A station finished earlier leaves a board flag set; this scene has no stations to update.
		click_btn.Board2Active = true;
		// Output is captured so that an exception printed during the picks fails the test.
		StringWriter printed = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (printed);
		for (int n = 1; n <= 4; n++) {
			// All four flags are set first, so the assertion shows the click clears the three that
			// were not picked.
			click_btn.Character1Chosen = click_btn.Character2Chosen = click_btn.Character3Chosen = click_btn.Character4Chosen = true;
			At ("nhac_button");
			At ("guong" + n).AddComponent<click_btn> ();
			Host.Step (0.1f);
			Host.Click (At ("guong" + n));
			Assert.Equal (new[] { n == 1, n == 2, n == 3, n == 4 }, new[] { click_btn.Character1Chosen, click_btn.Character2Chosen, click_btn.Character3Chosen, click_btn.Character4Chosen });
			Wait (0.9f);
			Assert.NotEqual ("select_princess", Application.loadedLevelName);
			Wait (0.1f);
			Assert.Equal ("select_princess", Application.loadedLevelName);
			// Reset so the next pass can see its own load happen.
			Application.loadedLevelName = "select_nv";
		}
		Console.SetOut (console);
		Assert.DoesNotContain ("Exception", printed.ToString ());
	}

	/// <summary>
	/// Station s uses entry s - 1.
	/// </summary>
	static readonly string[] Stages = { "ban_spa/stage_1", "ban_chua_vt/stage_2", "ban_trang_diem/stage_3" };

	/// <summary>
	/// The station scene as loaded: station 1 open, the music object tagged nhac.
	/// </summary>
	GameObject StationScene () {
		Application.loadedLevelName = "select_princess";
		At ("nhac_button");
		for (int s = 1; s <= 3; s++) {
			At (s.ToString ()).AddComponent<click_btn> ();
			// Only station 1 starts clickable and animated, as in a fresh game.
			At (s.ToString ()).collider2D.enabled = s == 1;
			At (Stages [s - 1]).AddComponent<Animator> ().enabled = s == 1;
		}
		Host.Step (0.1f);
		return At ("music", "nhac");
	}

	[Fact]
	public void StationsLoadTheChosenCharactersSceneAndUnlockTheNext () {
		string[] scenes = { "tayngua", "taysap", "trangtri" };
		for (int n = 1; n <= 4; n++) {
			click_btn.Character1Chosen = n == 1;
			click_btn.Character2Chosen = n == 2;
			click_btn.Character3Chosen = n == 3;
			click_btn.Character4Chosen = n == 4;
			for (int s = 1; s <= 3; s++) {
				GameObject music = StationScene ();
				for (int b = 1; b <= 3; b++) {
					Assert.Equal (b == s, At (b.ToString ()).collider2D.enabled);
					Assert.Equal (b == s, At (Stages [b - 1]).GetComponent<Animator> ().enabled);
				}
				Host.Click (At (s.ToString ()));
				Host.Step (0.1f);
				// Loading a station destroys the music object.
				Assert.False (music);
				// For example, character 2 at station 3 gives "nv2_trangtri".
				Assert.Equal ("nv" + n + "_" + scenes [s - 1], Application.loadedLevelName);
			}
			Assert.True (click_btn.Board1Active);
		}
	}

	[Fact]
	public void LockedStationTakesNoClick () {
		click_btn.Character1Chosen = true;
		StationScene ();
		Host.Click (At ("1"));
		Host.Step (0.1f);
		// Station 1 is done, so the rebuilt scene opens only station 2, and clicks on 1 and 3 load
		// nothing.
		StationScene ();
		Host.Click (At ("1"));
		Host.Click (At ("3"));
		Host.Step (0.1f);
		Assert.Equal ("select_princess", Application.loadedLevelName);
		Assert.True (click_btn.Board2Active);
	}

	[Fact]
	public void DecorationPanelsOpenAndClose () {
		At ("nhac_button");
		GameObject khung0 = At ("khung/khung0");
		// Icon, panel, hand collider, arrow.
		string[][] panels = {
			new[] { "icon_chonchuyenmau", "1", "collider_chuyenmau", "muiten1" }, new[] { "icon_chonmaumong", "2", "collider_16mau", "muiten1" },
			new[] { "icon_chonhoavan", "3", "collider_hoavan", "muiten1" }, new[] { "icon_chonnhan", "4", "collider_nhan", "muiten2" },
			new[] { "icon_chonvt", "5", "collider_deovong", "muiten3" }
		};
		foreach (string[] panel in panels) {
			At (panel [0]).AddComponent<click_chontrangtri> ();
			At ("nut_tat" + panel [1]).AddComponent<click_chontrangtri> ();
			Hidden ("khung/khung" + panel [1]);
			Hidden ("mario_ozawa/bantay/" + panel [2]);
		}
		Host.Step (0.1f);
		foreach (string[] panel in panels) {
			GameObject khung = At ("khung/khung" + panel [1]), hand = At ("mario_ozawa/bantay/" + panel [2]), arrow = At ("mario_ozawa/bantay/" + panel [3]);
			Host.Click (At (panel [0]));
			Assert.True (Played ("nhac_button"));
			// Opening a panel hides khung0 and shows its hand collider.
			Assert.Equal (new[] { true, false, true }, new[] { khung.activeSelf, khung0.activeSelf, hand.activeSelf });
			Host.Click (At ("nut_tat" + panel [1]));
			Assert.True (Played ("nhac_button"));
			Assert.Equal (new[] { false, true, false, false }, new[] { khung.activeSelf, khung0.activeSelf, hand.activeSelf, arrow.activeSelf });
			// Panels 1 to 3 share muiten1, so it is shown again for the next pass to see it
			// hidden.
			arrow.SetActive (true);
		}
	}

	[Fact]
	public void PatternIsNamedThenToggledOnTheFinger () {
		At ("nhac_button");
		At ("palette/hv1").AddComponent<click_chuyenhoavan> ();
		GameObject on = Hidden ("ngon/hv1"), other = At ("ngon/hv2");
		At ("finger").AddComponent<thay_hoavan> ().ngontay = At ("ngon");
		Host.Step (0.1f);
		Host.Click (At ("palette/hv1"));
		// The pick is held in a static field until a finger is tapped.
		Assert.Equal ("hv1", thay_hoavan.tennhan);
		Host.Click (At ("finger"));
		Assert.True (on.activeSelf);
		Assert.False (other.activeSelf);
		Assert.True (Played ("nhac_button"));
		// A second tap takes the pattern off, and this tap plays no sound.
		Host.Click (At ("finger"));
		Assert.False (on.activeSelf);
		Assert.False (Played ("nhac_button"));
	}

	[Fact]
	public void ItemShowsItsPanelsArrowAndPuttingItOnHidesTheArrows () {
		At ("nhac_button");
		At ("finger").AddComponent<thay_tong> ().ngontay = At ("ngon");
		for (int k = 1; k <= 5; k++) {
			At ("khung" + k + "/t" + k).AddComponent<click_chuyentong> ();
			Hidden ("ngon/t" + k);
		}
		Host.Step (0.1f);
		for (int k = 1; k <= 5; k++) {
			GameObject[] arrows = { At ("mario_ozawa/bantay/muiten1"), At ("mario_ozawa/bantay/muiten2"), At ("mario_ozawa/bantay/muiten3") };
			Host.Click (At ("khung" + k + "/t" + k));
			Assert.Equal ("t" + k, thay_tong.tennhan);
			// Items 1 to 3 show muiten1, item 4 muiten2, item 5 muiten3.
			Assert.Equal (new[] { k <= 3, k == 4, k == 5 }, Array.ConvertAll (arrows, go => go.activeSelf));
			Host.Click (At ("finger"));
			Assert.True (At ("ngon/t" + k).activeSelf);
			Assert.True (Played ("nhac_button"));
			Assert.Equal (new[] { false, false, false }, Array.ConvertAll (arrows, go => go.activeSelf));
		}
		// A tap on the finger while the item is worn takes it off.
		Host.Click (At ("finger"));
		Assert.False (At ("ngon/t5").activeSelf);
	}

	[Fact]
	public void RingPickShowsItOnTheHandAndHidesItsButton () {
		At ("nhac_button");
		GameObject[] worn = { At ("kaka/nhan1"), Hidden ("kaka/nhan2"), At ("kaka/nhan3") };
		GameObject[] buttons = { Hidden ("btn6/nhan1"), At ("btn6/nhan2"), At ("btn6/nhan3") };
		buttons [1].AddComponent<click_nhan1> ();
		Host.Step (0.1f);
		Host.Click (buttons [1]);
		Assert.Equal ("nhan2", thaynhan.tenIgo);
		Assert.True (Played ("nhac_button"));
		Assert.Equal (new[] { false, true, false }, Array.ConvertAll (worn, go => go.activeSelf));
		Assert.Equal (new Vector3 (2.33f, 2.33f, 0), worn [1].transform.localPosition);
		Assert.Equal (new[] { true, false, true }, Array.ConvertAll (buttons, go => go.activeSelf));
	}

	[Fact]
	public void MusicButtonFlipsAndIsReappliedAndForcedInMain1 () {
		Sprite on = new Sprite (), off = new Sprite ();
		At ("btn_music").GetComponent<SpriteRenderer> ().sprite = on;
		At ("btn_music").AddComponent<btnSound> ().musicoff = off;
		Host.Step (0.1f);
		Host.Click (At ("btn_music"));
		Assert.True (btnSound.musicPause && AudioListener.pause);
		Assert.Same (off, At ("btn_music").GetComponent<SpriteRenderer> ().sprite);
		Host.Click (At ("btn_music"));
		Assert.False (btnSound.musicPause || AudioListener.pause);
		Assert.Same (on, At ("btn_music").GetComponent<SpriteRenderer> ().sprite);
		// The third click leaves music paused before main1 loads.
		Host.Click (At ("btn_music"));
		Application.LoadLevel ("main1");
		Host.Step (0.1f);
		// Cleared by hand to show that main1 pauses again when its button starts.
		AudioListener.pause = false;
		At ("btn_music").AddComponent<btnSound> ().musicoff = off;
		Host.Step (0.1f);
		Assert.True (AudioListener.pause);
		Assert.Same (off, At ("btn_music").GetComponent<SpriteRenderer> ().sprite);
		// In main1 the pause is forced again on every frame.
		AudioListener.pause = false;
		Host.Step (0.1f);
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void MusicIsSpawnedOnceAndKeptAcrossLoads () {
		foreach (string tag in new[] { "Music", "nhac" }) {
			GameObject prefab = Host.Prefab (new GameObject ("bgm"));
			prefab.tag = tag;
			GameObject kept = null;
			for (int scene = 0; scene < 2; scene++) {
				GameObject holder = new GameObject ("holder");
				// The holder is inactive while its prefab field is set, so the script does not
				// wake before the field is filled.
				holder.SetActive (false);
				if (tag == "Music") holder.AddComponent<Music> ().music = prefab;
				else holder.AddComponent<show> ()._nhac = prefab;
				holder.SetActive (true);
				// The copy spawned in the first scene is the one that must survive.
				kept = kept ?? GameObject.FindGameObjectWithTag (tag);
				Application.LoadLevel ("scene" + scene);
				Host.Step (0.1f);
				// The second scene's holder spawns no second copy, and the first copy survives the
				// load.
				Assert.Equal (new[] { kept }, GameObject.FindGameObjectsWithTag (tag));
			}
		}
	}

	[Fact]
	public void FinaleShowsTheStarAndReplayResetsTheChoices () {
		GameObject music = At ("music", "nhac");
		foreach (string sound in new[] { "nhac_button", "nhac_show", "nhac_trangtritay" }) At (sound);
		// Playing here shows that the finale stops it.
		At ("nhac_trangtritay").audio.Play ();
		GameObject sao = Hidden ("mario_ozawa/bantay/sao"), khung = At ("Khung_tong/khung"), replay = Hidden ("Pho/btn_replay"), more = Hidden ("Pho/btn_more");
		At ("Pho/btn_show").AddComponent<show> ();
		replay.AddComponent<show> ();
		Host.Step (0.1f);
		Host.Click (At ("Pho/btn_show"));
		Host.Step (0.1f);
		Assert.Equal (new[] { true, false, false, true, true }, new[] { sao.activeSelf, khung.activeSelf, At ("Pho/btn_show").activeSelf, replay.activeSelf, more.activeSelf });
		Assert.False (music);
		Assert.True (Played ("nhac_show"));
		Assert.False (Played ("nhac_trangtritay"));
		// Values that differ from the reset ones, so replay's reset is visible.
		thay_tong.tennhan = thaynhan.tenIgo = "nhan1";
		click_btn.Board1Active = false;
		click_btn.Board2Active = click_btn.Board3Active = click_btn.Character1Chosen = click_btn.Character2Chosen = click_btn.Character3Chosen = click_btn.Character4Chosen = true;
		Host.Click (replay);
		Assert.Null (thay_tong.tennhan ?? thaynhan.tenIgo);
		Assert.Equal (new[] { true, false, false, false, false, false, false }, new[] { click_btn.Board1Active, click_btn.Board2Active, click_btn.Board3Active, click_btn.Character1Chosen, click_btn.Character2Chosen, click_btn.Character3Chosen, click_btn.Character4Chosen });
		// main_menu loads one second after the replay click.
		Wait (0.9f);
		Assert.Equal ("", Application.loadedLevelName);
		Wait (0.1f);
		Assert.Equal ("main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void CloseBannerHidesIt () {
		GameObject www = At ("www");
		At ("close").AddComponent<close_ads> ();
		Host.Step (0.1f);
		Host.Click (At ("close"));
		Assert.False (www.activeSelf);
	}

	[Fact]
	public void MoreGamesOpensTheAddressSetAtStart () {
		more more = At ("more").AddComponent<more> ();
		// Start replaces this inspector value with an address.
		more.URL = "set in the inspector";
		Host.Step (0.1f);
		StringWriter printed = new StringWriter ();
		TextWriter console = Console.Out;
		Console.SetOut (printed);
		Host.Click (At ("more"));
		Console.SetOut (console);
		Assert.StartsWith ("http", more.URL);
		Assert.Equal ("OpenURL: " + more.URL + "&device=UNITY_ANDROID", printed.ToString ().Trim ());
	}

	[Fact]
	public void CornerAnchorsSitInTheCameraCorners () {
		At ("camera", "MainCamera").AddComponent<Camera> ().transform.position = new Vector3 (1, 0, -10);
		// The plain camera is 800 x 480 pixels at size 5: its corners are 25/3 across and 5 up.
		marginTopLeft left = At ("left").AddComponent<marginTopLeft> ();
		left.marginTop = 1;
		left.marginLeft = 2;
		GameObject right = Hidden ("right");
		marginTopRight anchor = right.AddComponent<marginTopRight> ();
		anchor.marginTop = 1;
		anchor.marginRight = 2;
		right.SetActive (true);
		// Checked before any frame: the right anchor is placed when it is activated. x is 1 + 25/3
		// - 2 ≈ 7.333 and y is 5 - 1 = 4.
		Assert.Equal (new[] { 1 + 25 / 3f - 2, 4, 0 }, new[] { right.transform.position.x, right.transform.position.y, right.transform.position.z }, new Close ());
		Host.Step (0.1f);
		// The left anchor is placed once a frame runs: 1 - 25/3 + 2 ≈ -5.333.
		Assert.Equal (new[] { 1 - 25 / 3f + 2, 4, 0 }, new[] { left.transform.position.x, left.transform.position.y, left.transform.position.z }, new Close ());
	}

	class Close : System.Collections.Generic.IEqualityComparer<float> {
		/// <summary>
		/// Tolerance for float rounding in the corner sums.
		/// </summary>
		public bool Equals (float a, float b) { return Math.Abs (a - b) < 1e-4; }
		/// <summary>
		/// A constant hash, so near-equal values are never told apart by their hashes.
		/// </summary>
		public int GetHashCode (float a) { return 0; }
	}

	[Fact]
	public void ParticleSortSetsTheRenderersLayerAndOrder () {
		GameObject sparks = At ("sparks");
		sparks.AddComponent<ParticleSystem> ();
		ParticleSort sort = sparks.AddComponent<ParticleSort> ();
		sort.LayerName = "Front";
		sort.Order = 3;
		Host.Step (0.1f);
		Assert.Equal ("Front", sparks.renderer.sortingLayerName);
		Assert.Equal (3, sparks.renderer.sortingOrder);
	}

	GameObject DragScene () {
		At ("camera", "MainCamera").AddComponent<Camera> ();
		GameObject tool = At ("tool");
		tool.AddComponent<controllmouse> ();
		// A z of 3 shows that dragging keeps the tool's depth.
		tool.transform.position = new Vector3 (0, 0, 3);
		Host.Step (0.1f);
		return tool;
	}

	[Fact]
	public void DragMovesTheToolToThePointer () {
		GameObject tool = DragScene ();
		Host.Drag (tool, new Vector3 (600, 360, 0));
		// Pixel (600, 360) on 800 x 480 is halfway out from the centre toward the corner: x is 0.5
		// * 25/3 = 25/6 and y is 0.5 * 5 = 2.5.
		Assert.Equal (new Vector3 (25 / 6f, 2.5f, 3), tool.transform.position);
	}

	[Fact]
	public void DragWhileInputIsCutMovesNothing () {
		GameObject tool = DragScene ();
		// With kt false the tool ignores dragging.
		controllmouse.kt = false;
		Host.Drag (tool, new Vector3 (600, 360, 0));
		Assert.Equal (new Vector3 (0, 0, 3), tool.transform.position);
	}
}
