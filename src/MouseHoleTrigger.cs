/*
 * Watches a 2D trigger for eight colliders named aa80 to aa87 and turns each arrival into changes
 * on a shared Spa_Control found at startup. Each arrival plays a sound, disables that collider,
 * resets control.intMuiten, hides a matching dinh child and shows a matching gai child. Then, 0.1
 * seconds later, one of a1 to a8 hides the matching mouse object and moves mouse8 onto the
 * collider's grandparent. The collider is held in the other field between the trigger and that
 * delayed call. Once the arrival count reaches eight, ka runs three seconds later to set the final
 * control values and fade dia_gai out.
 */
using UnityEngine;

public class MouseHoleTrigger : MonoBehaviour {
	/// <summary>
	/// Replaced in Start by the Spa_Control on the object tagged Body, so a value assigned in the
	/// Inspector does not survive.
	/// </summary>
	public Spa_Control control;
	/// <summary>
	/// intMuiten, intMouse, intButton and intImage are copied onto control by complete.
	/// </summary>
	public int intMuiten;
	public int intMouse;
	public int intButton;
	public int intImage;
	/// <summary>
	/// Moved and rotated by a1 to a8 to match the grandparent transform of the stored collider.
	/// </summary>
	public GameObject mouse8;
	/// <summary>
	/// Counts arrivals of the eight named colliders. Each one's collider is disabled on arrival, so
	/// it rises by one per name and reaches 8 when all have entered.
	/// </summary>
	public int check;
	/// <summary>
	/// Set once ka is scheduled, so later trigger events while check is still 8 do not schedule it
	/// a second time.
	/// </summary>
	bool completionScheduled;
	/// <summary>
	/// Passes the entering collider to the delayed aN call. That call reads whatever was stored
	/// last, so if two arrivals come within 0.1 seconds, both calls use the second collider.
	/// </summary>
	Collider2D other;
	
	// Use this for initialization
	void Start () {
		// An object tagged Body that carries a Spa_Control must exist when the scene starts,
		// because every trigger block writes to control.
		control = GameObject.FindGameObjectWithTag("Body").GetComponent<Spa_Control>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void complete(){
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;
	}
	/// <summary>
	/// The eight blocks differ only in the collider name, the aN method invoked, and the numbered
	/// mouse and gai children. A collider with any other name changes nothing, but the completion
	/// check at the end still runs.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name == "aa80"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			// A disabled collider raises no further trigger events, so the same object cannot
			// increment check twice.
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			// a1 reads this.other, which was set on the line above.
			Invoke("a1",0.1f);
			control.intMuiten = 0;
			// Hides only the dinh child of mouse800. a1 hides the whole mouse800 object 0.1
			// seconds later.
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse800").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai1").gameObject;
			gai.gameObject.SetActive(true);
		}
		if(other.gameObject.name == "aa81"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Invoke("a2",0.1f);
			control.intMuiten = 0;
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse810").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai2").gameObject;
			gai.gameObject.SetActive(true);
		}
		if(other.gameObject.name == "aa82"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Invoke("a3",0.1f);
			control.intMuiten = 0;
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse820").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai3").gameObject;
			gai.gameObject.SetActive(true);
		}
		if(other.gameObject.name == "aa83"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Invoke("a4",0.1f);
			control.intMuiten = 0;
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse830").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai4").gameObject;
			gai.gameObject.SetActive(true);
		}
		if(other.gameObject.name == "aa84"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Invoke("a5",0.1f);
			control.intMuiten = 0;
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse840").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai5").gameObject;
			gai.gameObject.SetActive(true);
		}
		if(other.gameObject.name == "aa85"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Invoke("a6",0.1f);
			control.intMuiten = 0;
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse850").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai6").gameObject;
			gai.gameObject.SetActive(true);
		}
		if(other.gameObject.name == "aa86"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Invoke("a7",0.1f);
			control.intMuiten = 0;
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse860").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai7").gameObject;
			gai.gameObject.SetActive(true);
		}
		if(other.gameObject.name == "aa87"){
			check++;
			GameObject music = GameObject.Find("nhac_chogaivaobat");
			music.audio.Play();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Invoke("a8",0.1f);
			control.intMuiten = 0;
			GameObject dinh = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse870").transform.FindChild("dinh").gameObject;
			dinh.gameObject.SetActive(false);
			GameObject gai = GameObject.Find("dia_gai").transform.FindChild("gai8").gameObject;
			gai.gameObject.SetActive(true);
		}
		// Example: aa80 through aa87 arriving once each take check from 1 to 8. On the eighth
		// arrival, ka is scheduled for 3 seconds later, well after a8 runs at 0.1 seconds, so ka's
		// intMouse = 0 overrides the 8 that a8 writes.
		if(check == 8 && !completionScheduled){
			Invoke("ka", 3.0f);
			completionScheduled = true;
		}
	}
	/// <summary>
	/// a1 to a8 share this shape: hide the numbered mouse object, set control.intMouse to 8, and
	/// copy the stored collider's grandparent local rotation and position onto mouse8. The collider
	/// must have a parent and a grandparent.
	/// </summary>
	void a1(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse800").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		// Copies local values, so mouse8 lands in the same world pose only if its parent space
		// matches the grandparent's parent space.
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	void a2(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse810").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	void a3(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse820").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	void a4(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse830").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	void a5(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse840").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	void a6(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse850").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	void a7(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse860").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	void a8(){
		GameObject mouse = GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse870").gameObject;
		mouse.gameObject.SetActive(false);
		control.intMouse = 8;
		mouse8.transform.localRotation = other.transform.parent.parent.localRotation ;
		mouse8.transform.localPosition = other.transform.parent.parent.localPosition ;
	}
	/// <summary>
	/// Final step, run once, 3 seconds after the eighth arrival. It clears intMouse, sets intButton
	/// and intImage to 9, and has iTween fade dia_gai to alpha 0 over 1 second.
	/// </summary>
	void ka(){
		control.intMouse = 0;
		control.intButton = 9;
		control.intImage = 9;
		GameObject diagai = GameObject.Find("dia_gai");
		iTween.FadeTo(diagai.gameObject,0f,1f);
	}
}
