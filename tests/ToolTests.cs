/*
 * Tests for tools that act on touched spots, and for the rub, magnifier and ring scripts. Tool<T>
 * and Rub<T> build Body and a tool and set its public fields by name through reflection, so
 * renaming collisionName, intButton, maskObj, countCollision, fromToFade or intMask breaks the
 * setup, not only the assertions. Timings are read in 0.1 s frames. A finishing number is usually
 * asserted still 0 one frame before it appears, which fixes the exact frame. The static counters
 * dao_chuacai.check and thaynhan.check start from SceneTest's reset.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The tools that take spots one a second, the rub fades, the magnifier and the rings.
/// </summary>
public class ToolTests : SceneTest {
	/// <summary>
	/// Body's Spa_Control for the current test, set by Tool, Rub or the test itself.
	/// </summary>
	Spa_Control control;

	/// <summary>
	/// A tool at toolPath with script T, and spots tagged "spot" under the hand.
	/// </summary>
	T Tool<T> (string toolPath, int spots, params string[] sounds) where T : MonoBehaviour {
		control = Body ();
		foreach (string sound in sounds) At (sound);
		for (int i = 1; i <= spots; i++) At ("hand/spot" + i, "spot");
		T tool = At (toolPath).AddComponent<T> ();
		// GetField returns null when T has no public instance field of that name, and the SetValue
		// call then throws, failing the test at setup.
		typeof(T).GetField ("collisionName").SetValue (tool, "spot");
		typeof(T).GetField ("intButton").SetValue (tool, 6);
		// One frame so the tool's script starts before any contact.
		Host.Step (0.1f);
		return tool;
	}

	[Fact]
	public void ScrapingTakesASpotASecondThenFinishes () {
		// With two spots the count starts at 2 and drops by one a second after each touch.
		CollectibleTracker scraper = Tool<CollectibleTracker> ("scraper", 2, "nhac_caomangbam");
		GameObject khung1 = At ("khung/khung_1"), khung2 = Hidden ("khung/khung2");
		GameObject[] spots = { At ("hand/spot1"), At ("hand/spot2") };
		for (int i = 0; i < 2; i++) {
			control.intMuiten = 3;
			Host.Contact (At ("scraper"), spots [i]);
			Assert.False (spots [i].collider2D.enabled);
			Assert.Equal (0, control.intMuiten);
			Assert.True (Played ("nhac_caomangbam"));
			Wait (0.9f);
			Assert.Equal (2 - i, scraper.count);
			Wait (0.1f);
			Assert.Equal (1 - i, scraper.count);
			// A scraped spot is left at alpha 0.6, compared to three decimal places.
			Assert.Equal (0.6f, Alpha (spots [i]), 3);
		}
		// Timed from the second touch: spot2 is destroyed by 2.5 s with intButton still 0. At 2.6
		// s intButton is 6, khung_1 hides and khung2 shows.
		Wait (1.5f);
		// A destroyed Unity object converts to false.
		Assert.False (spots [1]);
		Assert.Equal (0, control.intButton);
		Wait (0.1f);
		Assert.Equal (6, control.intButton);
		Assert.False (khung1.activeSelf);
		Assert.True (khung2.activeSelf);
	}

	[Fact]
	public void ScrapingIgnoresATouchInsideTheSecond () {
		CollectibleTracker scraper = Tool<CollectibleTracker> ("scraper", 2, "nhac_caomangbam");
		Host.Contact (At ("scraper"), At ("hand/spot1"));
		// A second touch within the same second is ignored: spot2 keeps its collider and the count
		// falls only once.
		Host.Contact (At ("scraper"), At ("hand/spot2"));
		Wait (1);
		Assert.True (At ("hand/spot2").collider2D.enabled);
		Assert.Equal (1, scraper.count);
	}

	[Fact]
	public void InjectionPlaysTheSyringeAndHoldsTheToolForTheSecond () {
		Injection injection = Tool<Injection> ("syringe/needle", 1, "nhac_xilanh");
		// The Animator sits on the needle's parent; its state is expected to be "tiem" on contact
		// and "Idle" once the second has passed.
		Animator animator = At ("syringe").AddComponent<Animator> ();
		GameObject spot = At ("hand/spot1");
		Host.Contact (At ("syringe/needle"), spot);
		Assert.Equal ("tiem", animator.state);
		Assert.True (Played ("nhac_xilanh"));
		// controllmouse.kt is false for the first second and true at 1.0 s. intButton becomes 6 at
		// 2.6 s, when the spot is already gone.
		Wait (0.9f);
		Assert.False (controllmouse.kt);
		Wait (0.1f);
		Assert.True (controllmouse.kt);
		Assert.Equal ("Idle", animator.state);
		Assert.Equal (0, injection.count);
		Wait (1.5f);
		Assert.Equal (0, control.intButton);
		Wait (0.1f);
		Assert.Equal (6, control.intButton);
		Assert.False (spot);
	}

	[Fact]
	public void PluckingDropsTheHairAndFinishesAtOnce () {
		Tool<nho_long> ("tweezers/tip", 1, "nhac_nhogai");
		Animator animator = At ("tweezers").AddComponent<Animator> ();
		GameObject hair = At ("hand/spot1");
		// Gravity starts at 0, so the switch to 1 at 0.5 s (the hair dropping) is visible.
		hair.AddComponent<Rigidbody2D> ().gravityScale = 0;
		Host.Contact (At ("tweezers/tip"), hair);
		Assert.Equal ("nholong", animator.state);
		Assert.True (Played ("nhac_nhogai"));
		Wait (0.4f);
		Assert.Equal (0, hair.rigidbody2D.gravityScale);
		Wait (0.1f);
		Assert.Equal (1, hair.rigidbody2D.gravityScale);
		// By 1.0 s the tweezers are Idle; intButton becomes 6 at 1.1 s, and the hair is destroyed
		// by then.
		Wait (0.5f);
		Assert.Equal ("Idle", animator.state);
		Assert.Equal (0, control.intButton);
		Wait (0.1f);
		Assert.Equal (6, control.intButton);
		Assert.False (hair);
	}

	[Fact]
	public void WipingFadesOverThreeSecondsAndFinishes () {
		Tool<ObjectClearTrigger> ("cloth", 1, "nhac_khanlau");
		GameObject spot = At ("hand/spot1");
		control.intMouse = 2;
		Host.Contact (At ("cloth"), spot);
		Assert.True (Played ("nhac_khanlau"));
		Wait (1);
		// 2/3 after one second, as 1 - 1/3 for a fade from 1 to 0 over three seconds. At 1.1 s
		// intMouse is cleared and the spot destroyed; intButton becomes 6 at 2.1 s.
		Assert.Equal (2 / 3f, Alpha (spot), 3);
		Wait (0.1f);
		Assert.Equal (0, control.intMouse);
		Assert.False (spot);
		Wait (1);
		Assert.Equal (0, control.intButton);
		Wait (0.1f);
		Assert.Equal (6, control.intButton);
	}

	[Fact]
	public void NailToolsCountFingersAndFinishTheHandAtFour () {
		// Starting at -1, the five fingers below bring the shared count to 4.
		dao_chuacai.check = -1;
		control = Body ();
		foreach (string sound in new[] { "nhac_caomangbam", "nhac_khanlau", "nhac_hoanthanhbuoc" }) At (sound);
		GameObject sao = Hidden ("mario_ozawa/bantay/sao"), khung0 = At ("khung/khung_0"), khung1 = At ("khung/khung_1");
		// Parent, its nenmoi and muiten number, its sound.
		string[][] tools = {
			new[] { "mouse8", "1", "nhac_caomangbam" }, new[] { "mouse82", "4", "nhac_caomangbam" }, new[] { "mouse83", "5", "nhac_caomangbam" },
			new[] { "mouse44", "2", "nhac_khanlau" }, new[] { "mouse444", "3", "nhac_khanlau" }
		};
		foreach (string[] tool in tools) {
			GameObject spot = At ("hand/" + tool [0], tool [0]), nenmoi = At ("anhtan/nenmoi" + tool [1]), muiten = At ("mario_ozawa/bantay/muiten" + tool [1]);
			dao_chuacai knife = At (tool [0] + "/knife").AddComponent<dao_chuacai> ();
			knife.collisionName = tool [0];
			knife.intButton = 6;
			Host.Step (0.1f);
			// Read before each finger, so each touch is shown to add exactly one, at 2.2 s and not
			// at 2.1 s.
			int check = dao_chuacai.check;
			Host.Contact (At (tool [0] + "/knife"), spot);
			Assert.False (spot.collider2D.enabled);
			Assert.True (Played (tool [2]));
			// Picks the other sound, so each tool is shown to play only its own.
			Assert.False (Played (tool [2] == "nhac_khanlau" ? "nhac_caomangbam" : "nhac_khanlau"));
			Wait (2.1f);
			Assert.Equal (check, dao_chuacai.check);
			Wait (0.1f);
			Assert.Equal (check + 1, dao_chuacai.check);
			Assert.Equal (new Vector3 (-19.26f, 0, 0), nenmoi.transform.position);
			Assert.False (muiten.activeSelf);
		}
		// After the fifth finger: intButton is already 6, sao shows a frame later, khung_0 shows
		// until 1.0 s, and at 1.1 s both frames hide and nhac_hoanthanhbuoc plays once.
		Assert.Equal (6, control.intButton);
		Wait (0.1f);
		Assert.True (sao.activeSelf);
		Wait (0.9f);
		Assert.True (khung0.activeSelf);
		Wait (0.1f);
		Assert.False (khung0.activeSelf || khung1.activeSelf);
		Assert.True (Played ("nhac_hoanthanhbuoc"));
		Wait (0.1f);
		Assert.False (Played ("nhac_hoanthanhbuoc"));
		Assert.Equal (0, dao_chuacai.check);
		// A finger counted after the finish is not carried into the next visit.
		At ("mouse8/late").AddComponent<dao_chuacai> ().collisionName = "mouse8";
		At ("hand/late", "mouse8");
		Wait (0.1f);
		// Counted after the finish, this finger makes check 1. Through the next 4.5 s no level is
		// loaded; one frame later select_princess loads and check is back to 0.
		Host.Contact (At ("mouse8/late"), At ("hand/late"));
		Wait (2.2f);
		Assert.Equal (1, dao_chuacai.check);
		Wait (4.5f);
		Assert.Equal ("", Application.loadedLevelName);
		Wait (0.1f);
		Assert.Equal ("select_princess", Application.loadedLevelName);
		Assert.Equal (0, dao_chuacai.check);
	}

	/// <summary>
	/// Before the first rub the mask is reset each frame; rubs a second apart then fade it to the
	/// given alphas and turn its collider off.
	/// </summary>
	void AssertRubs (GameObject mask, string sound, float[] alphas) {
		// The collider is switched off and the alpha set to 0.3, so that one frame is seen to
		// restore both.
		mask.collider2D.enabled = false;
		mask.GetComponent<SpriteRenderer> ().color.a = 0.3f;
		Host.Step (0.1f);
		Assert.True (mask.collider2D.enabled);
		Assert.Equal (1, Alpha (mask));
		foreach (float alpha in alphas) {
			Assert.True (mask.collider2D.enabled);
			// The contacts come a second apart. Each is checked while the collider is still on,
			// and only after the last one is it off.
			Host.Contact (At ("tool"), mask);
			if (sound != null) Assert.True (Played (sound));
			Wait (1);
			// With countCollision 4 and fromToFade (1, 0), each rub takes 0.25 off: 0.75, 0.5,
			// 0.25, 0.
			Assert.Equal (alpha, Alpha (mask), 3);
		}
		Assert.False (mask.collider2D.enabled);
	}

	static readonly float[] Four = { 0.75f, 0.5f, 0.25f, 0 };

	/// <summary>
	/// Body's numbers as the rub left them; they are cleared and a frame run to see that they come once.
	/// </summary>
	int[] Sent () {
		// The read values are cleared and one more frame is run, so any number sent again would be
		// caught.
		int[] sent = { control.intButton, control.intMask };
		control.intButton = control.intMask = 0;
		Host.Step (0.1f);
		Assert.Equal (0, control.intButton + control.intMask);
		return sent;
	}

	T Rub<T> () where T : MonoBehaviour {
		control = Body ();
		T rub = At ("tool").AddComponent<T> ();
		// The mask, four rubs to finish, a fade from 1 to 0, intButton 6 and intMask 2 are set by
		// field name on the new script.
		foreach (var (field, value) in new (string, object)[] { ("maskObj", At ("mask")), ("countCollision", 4), ("fromToFade", new Vector2 (1, 0)), ("intButton", 6), ("intMask", 2) }) {
			typeof(T).GetField (field).SetValue (rub, value);
		}
		return rub;
	}

	[Fact]
	public void MaskFadeSingleOnlySteps () {
		Rub<MaskFadeSingle> ();
		// MaskFadeSingle fades the mask but sends neither number.
		AssertRubs (At ("mask"), null, Four);
		Assert.Equal (new[] { 0, 0 }, Sent ());
	}

	[Fact]
	public void MaskFadeDoubleStepsEachMaskByItsOwnCount () {
		// The first mask sends 6 and 2 when done. mask1, with countCollision1 2, then fades in
		// steps of 0.5 and sends nothing.
		MaskFadeDouble rub = Rub<MaskFadeDouble> ();
		rub.maskObj1 = At ("mask1");
		rub.countCollision1 = 2;
		AssertRubs (At ("mask"), null, Four);
		Assert.Equal (new[] { 6, 2 }, Sent ());
		AssertRubs (At ("mask1"), null, new[] { 0.5f, 0 });
		Assert.Equal (new[] { 0, 0 }, Sent ());
	}

	[Fact]
	public void MouseMaskCollisionRubsWithItsSound () {
		// Sends intButton only, leaving intMask 0.
		Rub<Mouse_Mask_Collision> ();
		At ("nhac_xoathuoc");
		AssertRubs (At ("mask"), "nhac_xoathuoc", Four);
		Assert.Equal (new[] { 6, 0 }, Sent ());
	}

	[Fact]
	public void KhanLauRubsWithItsSoundAndSendsTheMask () {
		Rub<khan_lau> ();
		At ("nhac_khanlau");
		AssertRubs (At ("mask"), "nhac_khanlau", Four);
		Assert.Equal (new[] { 6, 2 }, Sent ());
	}

	[Fact]
	public void XabongRubsWithItsSoundAndSendsTheMask () {
		Rub<xabong> ();
		At ("nhac_xoaxaphong");
		AssertRubs (At ("mask"), "nhac_xoaxaphong", Four);
		Assert.Equal (new[] { 6, 2 }, Sent ());
	}

	[Fact]
	public void EyebrowsCountWhileTheToolStays () {
		Rub<Eyebrows> ();
		At ("nhac_xoathuoc");
		Host.Step (0.1f);
		// One contact is enough: the collider stays on for two frames and turns off on the third.
		// The alpha is 0 a second later, and only intButton is sent.
		Host.Contact (At ("tool"), At ("mask"));
		Host.Step (0.1f, 2);
		Assert.True (At ("mask").collider2D.enabled);
		Host.Step (0.1f);
		Assert.False (At ("mask").collider2D.enabled);
		Wait (1);
		Assert.Equal (0, Alpha (At ("mask")));
		Assert.Equal (new[] { 6, 0 }, Sent ());
	}

	[Fact]
	public void MagnifierVisitsTheBoxesInOrder () {
		control = Body ();
		At ("nhac_kinhlup");
		At ("lens").AddComponent<kinhlup> ();
		for (int i = 1; i <= 5; i++) {
			// Only box1 starts touchable, so the check at the top of each later pass shows the
			// lens enabling the next box.
			At ("mario_ozawa/bantay/box" + i).collider2D.enabled = i == 1;
			At ("anhtan/nenmoi" + i).transform.position = new Vector3 (5, 5, 0);
		}
		Host.Step (0.1f);
		// intButton expected after touching box 1 to box 5, in order.
		int[] buttons = { 7, 70, 71, 72, 73 };
		for (int i = 1; i <= 5; i++) {
			GameObject box = At ("mario_ozawa/bantay/box" + i);
			control.intMuiten = control.intMouse = 1;
			Assert.True (box.collider2D.enabled);
			Host.Contact (At ("lens"), box);
			Assert.True (Played ("nhac_kinhlup"));
			Assert.False (box.collider2D.enabled);
			// Each touch clears intMuiten and intMouse, sets intImage to 8, and moves its own
			// nenmoi to the origin while the next one stays at (5, 5, 0).
			Assert.Equal (new[] { 0, 0, buttons [i - 1], 8 }, new[] { control.intMuiten, control.intMouse, control.intButton, control.intImage });
			Assert.Equal (new Vector3 (), At ("anhtan/nenmoi" + i).transform.position);
			if (i < 5) Assert.Equal (new Vector3 (5, 5, 0), At ("anhtan/nenmoi" + (i + 1)).transform.position);
		}
	}

	[Fact]
	public void RingPicksShowTheMatchAndTheFifthFinishes () {
		control = Body ();
		At ("nhac_bangvetthuong");
		GameObject ring = At ("ring", "nhan"), duttay = At ("Duttay"), btn6child = At ("btn6/nhan1"), kakachild = At ("kaka/nhan1");
		GameObject khung1 = Hidden ("khung/khung_1"), khung2 = At ("khung/khung2");
		for (int g = 1; g <= 5; g++) {
			// Each of the five groups has a "nhan" and an "other" object, both with chuot "nhan"
			// for the ring tagged "nhan".
			foreach (string name in new[] { "nhan", "other" }) At ("Igo_hien/g" + g + "/" + name).AddComponent<thaynhan> ().chuot = "nhan";
		}
		Host.Step (0.1f);
		for (int g = 1; g <= 5; g++) {
			// Groups 1 to 4 are picked at "nhan" and group 5 at "other". Only the fifth pick has
			// its sprite hidden, and thaynhan.check reads 1 to 4 and then 0.
			GameObject picked = At ("Igo_hien/g" + g + (g < 5 ? "/nhan" : "/other"));
			Host.Contact (ring, picked);
			Assert.True (Played ("nhac_bangvetthuong"));
			Assert.False (At ("Igo_hien/g" + g + "/nhan").collider2D.enabled || At ("Igo_hien/g" + g + "/other").collider2D.enabled);
			Assert.Equal (g < 5, picked.GetComponent<SpriteRenderer> ().enabled);
			Assert.Equal (g % 5, thaynhan.check);
		}
		Assert.False (btn6child.collider2D.enabled);
		Assert.False (kakachild.activeSelf);
		// Timed from the fifth pick: Igo_hien has alpha 1 at 1.0 s, Duttay is faded at 2.5 s, and
		// g1's nhan at 4.0 s. intButton is 0 at 4.9 s; at 5.0 s intButton and intImage are 7,
		// khung_1 shows and khung2 hides.
		Wait (1);
		Assert.Equal (1, Alpha (At ("Igo_hien")));
		Wait (1.5f);
		Assert.Equal (0, Alpha (duttay));
		Wait (1.5f);
		Assert.Equal (0, Alpha (At ("Igo_hien/g1/nhan")));
		Wait (0.9f);
		Assert.Equal (0, control.intButton);
		Wait (0.1f);
		Assert.Equal (new[] { 7, 7 }, new[] { control.intButton, control.intImage });
		Assert.True (khung1.activeSelf);
		Assert.False (khung2.activeSelf);
	}
}
