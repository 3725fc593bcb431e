/*
 * Reacts to a click on this object by playing the shared button sound and unlocking scene objects
 * chosen by this object's name. It then copies its inspector-set indices into the Spa_Control
 * found on the object tagged "Body", whose Update shows the matching button, arrow, mouse and
 * image. Start must have run before a click, or control is unset.
 */
using UnityEngine;

public class Button_Enable : MonoBehaviour {
	public Spa_Control control;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	public int intImage;
	public int intMask;
	/// <summary>
	/// Counts clicks only when this object is named btn6; values 1 to 5 each reveal one muiten
	/// child, and higher counts reveal nothing new.
	/// </summary>
	public int check;


	// Use this for initialization
	void Start () {
				control=GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		GameObject nhac=GameObject.Find ("nhac_button");
		nhac.audio.Play ();
		if(name=="btn8"){
		GameObject dia=GameObject.Find("dia_gai").transform.FindChild("dia").gameObject;
			dia.gameObject.SetActive(true);
		}
		if(name=="btn1000"){
			GameObject xquang=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("bantay_xquang").gameObject;
			xquang.collider2D.enabled=true;
		}
		if(name=="btn2222"){
			GameObject bangvt=GameObject.Find ("mario_ozawa").transform.FindChild("bantay").transform.FindChild("bang_vt").gameObject;
			bangvt.collider2D.enabled=true;
		}
		if(name=="btn4444"){
			GameObject vetban=GameObject.Find("vetban");
			// Turns on the collider of every direct child, not of vetban itself.
			foreach (Transform bv in vetban.transform){
				bv.collider2D.enabled=true;
			}
			}
		if(name=="btn11"){
			GameObject bangtay=GameObject.Find("bangtay");
			foreach(Transform bt in bangtay.transform){
				bt.collider2D.enabled=true;
			}
			}
		if(name=="btn2"){
			GameObject mouse = GameObject.Find ("mouse_tong");
			Transform mouse2=mouse.transform.FindChild("mouse2");
			mouse2.GetComponent<AudioSource>().enabled=true;
		}
		if (name == "btn6") {
				// For example, the third click on btn6 makes check 3, so only the muiten3 branch
				// below runs.
				check++;
		} 
		if (check == 1) {

			GameObject muiten1=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten1").gameObject;
			muiten1.gameObject.SetActive(true);
			
		}
		if(check==2){
			GameObject muiten2=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten2").gameObject;
			muiten2.gameObject.SetActive(true);
		
		}
		if(check==3){
			GameObject muiten3=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten3").gameObject;
			muiten3.gameObject.SetActive(true);

			
		}
		if (check == 4) {

			GameObject muiten4=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten4").gameObject;
			muiten4.gameObject.SetActive(true);
		}
		if(check==5){
			GameObject muiten5=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten5").gameObject;
			muiten5.gameObject.SetActive(true);
		}
		// These writes run on every click, after the name checks; Spa_Control applies them on its
		// next Update.
		control.intImage = intImage;
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;

	}
	
 	
}
