/*
 * Runs a hand step where objects tagged collisionName are touched one at a time. Each hit plays a
 * sound chosen by the parent's name, fades the object and re-arms after 1 s with count
 * decremented; at zero, complete runs after 1.1 s. complete hands this instance's values to
 * Spa_Control, and for five named parents it also slides in a background, hides an arrow and bumps
 * the shared check. When check reaches 4, Update shows the star and schedules the sound and the
 * scene change.
 */
using UnityEngine;

public class dao_chuacai : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int  count;
	public Spa_Control control;
	public  bool flag = true;
	public int intMuiten,intMouse,intButton,intImage;
	public GameObject ngon1,ngon2,ngon3,ngon4,ngon5;
	/// <summary>
	/// Static, so every instance in the scene adds to the same total, which only reaches 4 through
	/// completions of the named parents.
	/// </summary>
	public static int check;
	void Start()
	{
		control = GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
		listObj = GameObject.FindGameObjectsWithTag (collisionName);
		count = listObj.Length;
	}

	bool flag1;
	void Update(){
		if(count == 0 && !flag1){
			Invoke("complete",1.1f);
			// intMouse stays 0 during the 1.1 s wait, until complete restores this instance's
			// value.
			control.intMouse = 0;
			foreach(GameObject item in listObj ){
				Destroy(item);
				// flag1 is set only when listObj holds at least one object, since the assignment
				// is inside the loop.
				flag1 = true;
			}
		}

		// When check reaches 4, the star is shown. The completion sound follows after 1 s, and the
		// princess selection loads after 8 s. check is reset first so this runs once.
		if (check == 4) {
			check = 0;
			GameObject go = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("sao").gameObject;
			go.gameObject.SetActive (true);
						Invoke ("nhachoanthanh", 1f); 
						Invoke ("aa", 8f); 

		}
		Debug.Log (check);

	}
	void complete(){
		// -1 takes count off 0, so the completion branch does not run again.
		count = -1;
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;

		// Only these five parent names increment check; any other parent just hands over its
		// values.
		if(transform.parent.gameObject.name == "mouse8" ){ 

			check ++;
			GameObject go = GameObject.Find ("anhtan").transform.FindChild ("nenmoi1").gameObject;
			// Zero duration puts the background at x -19.26 straight away.
			iTween.MoveTo (go, new Vector3 (-19.26f, 0, 0),0f);
			GameObject go1 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("muiten1").gameObject;
			go1.gameObject.SetActive (false);
		}
		if(transform.parent.gameObject.name == "mouse82" ){ 
			
			check ++;
			GameObject go = GameObject.Find ("anhtan").transform.FindChild ("nenmoi4").gameObject;
			iTween.MoveTo (go, new Vector3 (-19.26f, 0, 0),0f);
			GameObject go1 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("muiten4").gameObject;
			go1.gameObject.SetActive (false);
		}
		if(transform.parent.gameObject.name == "mouse83" ){ 
			
			check ++;
			GameObject go = GameObject.Find ("anhtan").transform.FindChild ("nenmoi5").gameObject;
			iTween.MoveTo (go, new Vector3 (-19.26f, 0, 0),0f);
			GameObject go1 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("muiten5").gameObject;
			go1.gameObject.SetActive (false);
		}
		if(transform.parent.gameObject.name == "mouse44" ){ 
			
			check ++;
			GameObject go = GameObject.Find ("anhtan").transform.FindChild ("nenmoi2").gameObject;
			iTween.MoveTo (go, new Vector3 (-19.26f, 0, 0),0f);
			GameObject go1 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("muiten2").gameObject;
			go1.gameObject.SetActive (false);
		}
		if(transform.parent.gameObject.name == "mouse444" ){ 
			
			check ++;
			GameObject go = GameObject.Find ("anhtan").transform.FindChild ("nenmoi3").gameObject;
			iTween.MoveTo (go, new Vector3 (-19.26f, 0, 0),0f);
			GameObject go1 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("muiten3").gameObject;
			go1.gameObject.SetActive (false);
		}

	}
	Collider2D other;
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == collisionName && flag) {
			// Parents not named in either test play no sound but are still counted.
			if(transform.parent.gameObject.name == "mouse8" || transform.parent.gameObject.name == "mouse80" || transform.parent.gameObject.name == "mouse81" || transform.parent.gameObject.name == "mouse82" || transform.parent.gameObject.name == "mouse83"){
			GameObject nhac = GameObject.Find("nhac_caomangbam");
			nhac.audio.Play ();
			}
			if(transform.parent.gameObject.name == "mouse4" || transform.parent.gameObject.name == "mouse44" || transform.parent.gameObject.name == "mouse444"){
				GameObject nhac = GameObject.Find("nhac_khanlau");
				nhac.audio.Play ();
			}
			Invoke ("setEnable", 1f); 
			flag = false;
			
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			// Fades the touched object to fully clear over 3 units of time, in one call rather
			// than the two-stage fade.
			Spa_Control.MaskOpacity(this.other.gameObject,0f,3);
			control.intMuiten = 0;
		}		
	}
	void setEnable(){
		if (!flag) {
			flag = true;
			count--;
		}
	}
	void aa(){
		// Leaving the hand, check starts again at 0 for the next visit.
		check = 0;
		Application.LoadLevel("select_princess");
	}
	/// <summary>
	/// Hides both frames before the completion sound plays, 7 s before aa loads the next scene.
	/// </summary>
	void nhachoanthanh(){
		GameObject go = GameObject.Find("khung").transform.FindChild("khung_0").gameObject;
		go.gameObject.SetActive(false);
		GameObject go1 = GameObject.Find("khung").transform.FindChild("khung_1").gameObject;
		go1.gameObject.SetActive(false);
		GameObject go2 = GameObject.Find ("nhac_hoanthanhbuoc");
		go2.audio.Play ();
	}
}
