/*
 * Handles clicks on the decoration menu. Each icon_chon click plays the click sound, shows one of
 * the panels khung1 to khung5 under "khung", hides the default panel khung0 and activates the
 * matching collider under mario_ozawa/bantay. Each nut_tat click undoes one of these: it hides its
 * panel, shows khung0 again, deactivates the matching collider and hides an arrow. The objects are
 * paired only by name, so every looked-up child must exist under that exact name or the lookup
 * throws.
 */
using UnityEngine;

public class click_chontrangtri : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown () {
		// icon_chonnhan opens khung4 and collider_nhan, and nut_tat4 closes them.
		if(name =="icon_chonnhan"){
			GameObject nhac = GameObject.Find ("nhac_button");
				nhac.audio.Play ();
			// GameObject.Find only finds active objects, so "khung" itself must stay active.
			// FindChild still reaches its inactive panels, such as khung4 before it is shown.
			GameObject a = GameObject .Find("khung").transform.FindChild("khung4").gameObject  ;
			// Opening a panel hides only khung0 and leaves any other open panel as it is.
			a.SetActive(true);
			GameObject b = GameObject .Find("khung").transform.FindChild("khung0").gameObject ;
			b.SetActive(false);
				// FindChild already yields the child object, so c.gameObject is the same object as
				// c.
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_nhan").gameObject  ;
				c.gameObject.SetActive(true);
		}
			// icon_chonvt opens khung5 and collider_deovong, and nut_tat5 closes them.
			if(name =="icon_chonvt"){
			GameObject nhac = GameObject.Find("nhac_button");
				nhac.audio.Play ();
				GameObject a = GameObject .Find("khung").transform.FindChild("khung5").gameObject ;
				a.SetActive(true);
				GameObject b = GameObject .Find("khung").transform.FindChild("khung0").gameObject;
				b.SetActive(false);
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_deovong").gameObject  ;
				c.gameObject.SetActive(true);
			}
			// icon_chonmaumong opens khung2 and collider_16mau, and nut_tat2 closes them.
			if(name =="icon_chonmaumong"){
			GameObject nhac = GameObject .Find("nhac_button");
				nhac.audio.Play ();
			GameObject a = GameObject.Find("khung").transform.FindChild("khung2").gameObject ;
			a.SetActive(true);
			GameObject b = GameObject .Find("khung").transform.FindChild("khung0").gameObject ;
			b.SetActive(false);
				GameObject c = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_16mau").gameObject ;
				c.gameObject.SetActive(true);
			}
			// icon_chonhoavan opens khung3 and collider_hoavan, and nut_tat3 closes them.
			if(name =="icon_chonhoavan"){
			GameObject nhac = GameObject .Find("nhac_button");
				nhac.audio.Play ();
			GameObject a =GameObject .Find("khung").transform.FindChild("khung3").gameObject ;
			a.SetActive(true);
			GameObject b =GameObject.Find("khung").transform.FindChild("khung0").gameObject  ;
			b.SetActive(false);
				GameObject c =GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_hoavan").gameObject  ;
				c.gameObject.SetActive(true);
			}
			// icon_chonchuyenmau opens khung1 and collider_chuyenmau, and nut_tat1 closes them.
			if(name =="icon_chonchuyenmau"){
			GameObject nhac = GameObject .Find("nhac_button");
				nhac.audio.Play ();
			GameObject a =GameObject .Find("khung").transform.FindChild("khung1").gameObject  ;
			a.SetActive(true);
			GameObject b = GameObject .Find("khung").transform.FindChild("khung0").gameObject  ;
			b.SetActive(false);
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_chuyenmau").gameObject ;
				c.gameObject.SetActive(true);
			}
			// The close buttons also hide the arrow that click_chuyentong shows for an item in
			// that panel: muiten1 for khung1 to khung3, as in nut_tat1 to nut_tat3, muiten2 for
			// khung4 and muiten3 for khung5.
			if(name=="nut_tat1"){
			GameObject nhac = GameObject .Find("nhac_button");
				nhac.audio.Play ();
			GameObject a = GameObject .Find("khung").transform.FindChild("khung1").gameObject ;
			a.SetActive(false);
			GameObject b = GameObject .Find ("khung").transform.FindChild("khung0").gameObject ;
			// khung0 comes back even if another panel is still open.
			b.SetActive(true);
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_chuyenmau").gameObject ;
				c.gameObject.SetActive(false);	
				// Because muiten1 is shared, this also hides it when it was shown for an item in
				// khung2 or khung3.
				GameObject d = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten1").gameObject ;
				d.gameObject.SetActive(false);
				
			}
        if(name=="nut_tat2"){
			GameObject nhac = GameObject.Find("nhac_button");
				nhac.audio.Play ();
			GameObject a = GameObject .Find("khung").transform.FindChild("khung2").gameObject  ;
			a.SetActive(false);
			GameObject b = GameObject.Find("khung").transform.FindChild("khung0").gameObject  ;
			b.SetActive(true);
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_16mau").gameObject  ;
				c.gameObject.SetActive(false);
				GameObject d = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten1").gameObject  ;
				d.gameObject.SetActive(false);
			
			}
			if(name=="nut_tat3"){
			GameObject nhac = GameObject .Find("nhac_button");
				nhac.audio.Play ();
			GameObject a = GameObject.Find("khung").transform.FindChild("khung3").gameObject  ;
			a.SetActive(false);
			GameObject b = GameObject .Find ("khung").transform.FindChild("khung0").gameObject  ;
			b.SetActive(true);
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_hoavan").gameObject  ;
				c.gameObject.SetActive(false);
				GameObject d = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten1").gameObject  ;
				d.gameObject.SetActive(false);
			}
			if(name=="nut_tat4"){
			GameObject nhac = GameObject.Find("nhac_button");
				nhac.audio.Play ();
			GameObject a = GameObject .Find("khung").transform.FindChild("khung4").gameObject  ;
			a.SetActive(false);
			GameObject b = GameObject .Find ("khung").transform.FindChild("khung0").gameObject;
			b.SetActive(true);
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_nhan").gameObject;
				c.gameObject.SetActive(false);
				// nut_tat4 hides muiten2, the arrow that click_chuyentong pairs with khung4.
				GameObject d = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten2").gameObject;
				d.gameObject.SetActive(false);
			}
			if(name=="nut_tat5"){
			GameObject nhac = GameObject .Find("nhac_button");
				nhac.audio.Play ();
			GameObject a = GameObject .Find("khung").transform.FindChild("khung5").gameObject ;
			a.SetActive(false);
			GameObject b = GameObject .Find ("khung").transform.FindChild("khung0").gameObject  ;
			b.SetActive(true);
				GameObject c = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("collider_deovong").gameObject  ;
				c.gameObject.SetActive(false);
				// nut_tat5 hides muiten3, the arrow for khung5.
				GameObject d = GameObject .Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten3").gameObject  ;
				d.gameObject.SetActive(false);
			}
	}
}
