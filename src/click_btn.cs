/*
 * Drives the menu flow: btn_play goes to select_nv, a guong click records which of four characters
 * is chosen and goes to select_princess, and buttons "1", "2" and "3" load the chosen character's
 * scene for that stage. Static flags carry the character and the current stage across scene loads.
 * In select_princess, Update uses the stage flags to enable the current button's collider and
 * stage animator and disable the earlier ones.
 */
using UnityEngine;

public class click_btn : MonoBehaviour{
	/// <summary>
	/// Static flags outlive scene loads. Board1Active to Board3Active mark the current stage, which
	/// buttons "1", "2" and "3" hand on in a cycle from stage 1 to 2 to 3 and back to 1.
	/// </summary>
	public  static bool Board1Active=true;
	/// <summary>
	/// At most one character flag is true, because each guong click sets its own flag and clears
	/// the other three.
	/// </summary>
	public  static bool  Character1Chosen;
	public  static bool  Character2Chosen;
	public  static bool  Character3Chosen;
	public  static bool  Character4Chosen;
	public  static bool Board2Active;
	public  static bool Board3Active;			
	public GameObject Choice1Button,Choice2Button,Choice3Button,stage_1,stage_2,stage_3;
	// Use this for initialization
	void Start () {
		
		// Buttons and stages are looked up only in "select_princess"; Update uses them only there.
		if (Application.loadedLevelName == "select_princess") {
			Choice1Button= GameObject.Find("1");
			Choice2Button= GameObject .Find("2");
			Choice3Button = GameObject .Find("3");
			stage_1 = GameObject .Find("ban_spa").transform.FindChild("stage_1").gameObject ;
			stage_2 = GameObject .Find("ban_chua_vt").transform.FindChild("stage_2").gameObject;
			stage_3 = GameObject .Find("ban_trang_diem").transform.FindChild("stage_3").gameObject ;
		}	
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevelName != "select_princess") return;
		if(Board2Active){
			Debug.Log(Board2Active);
            // Stage 2 unlocks: button 2 and its animation come on, and button 1 and its animation
            // go off.
            Choice2Button.collider2D.enabled = true;
			Choice1Button.collider2D.enabled = false;
			stage_2.GetComponent<Animator>().enabled=true;
			stage_1.GetComponent<Animator>().enabled=false;
			
		}
		if(Board3Active){
			Debug.Log(Board3Active);
            Choice3Button.collider2D.enabled = true;
			Choice2Button.collider2D.enabled=false;
			Choice1Button.collider2D.enabled=false;
			stage_3.GetComponent<Animator>().enabled=true;
			stage_2.GetComponent<Animator>().enabled=false;
			stage_1.GetComponent<Animator>().enabled=false;
		}
	}
	
	void OnMouseDown () {
		// neu sủ dụng button nhạc
		 GameObject Nhac = GameObject.Find("nhac_button");
		    // Every click on an object with this script plays the sound on "nhac_button", so that
		    // object must exist in the current scene.
		    Nhac.audio.Play();
		//nhấn nút bắt đầu
			if(name =="btn_play"){
				// The one-second delay lets the click sound play before k1 loads select_nv.
				Invoke("k1",1); //nhấn nút bắt đầu chuyển Scene
			}
		//Nhấn chọn 1 trong 4 nhân vật
			if(name=="guong1"){
				Character1Chosen=true;
				Character2Chosen=false;
				Character3Chosen=false;
				Character4Chosen=false;
			   	Invoke("k2",1);
			}
			if(name=="guong2"){
				Character2Chosen=true;
				Character1Chosen=false;
				Character3Chosen=false;
				Character4Chosen=false;
				Invoke("k2",1);
			}
			if(name=="guong3"){
				Character3Chosen=true;
				Character2Chosen=false;
				Character1Chosen=false;
				Character4Chosen=false;
				Invoke("k2",1);
			}
			if(name=="guong4"){
				Character4Chosen=true;
				Character2Chosen=false;
				Character3Chosen=false;
				Character1Chosen=false;
				Invoke("k2",1);
			}
		// Nhấn vào nút 1
		if(name =="1"){
				GameObject Nhacnen = GameObject .FindGameObjectWithTag("nhac");
				// The background music object tagged "nhac" is destroyed before the character's
				// scene loads.
				Destroy(Nhacnen);
				Debug.Log(Character2Chosen);
				if(Character1Chosen){
					 Application.LoadLevel("nv1_tayngua");
				}
			// The stage flags change whichever character is chosen. Example: with guong2 chosen,
			// pressing "1" sets Board2Active, clears Board1Active and loads nv2_tayngua, so
			// returning to select_princess unlocks button 2.
			Board2Active=true;
			Board1Active=false;
				if(Character2Chosen){
		            Application.LoadLevel("nv2_tayngua");
				}
				if(Character3Chosen){
		            Application.LoadLevel("nv3_tayngua");
				}
				if(Character4Chosen){
		            Application.LoadLevel("nv4_tayngua");
				}
		}
		// Nhấn vào nút 2
		if(name =="2"){
				GameObject Nhacnen = GameObject .FindGameObjectWithTag("nhac");
				Destroy(Nhacnen);
				Debug.Log(Character2Chosen);
				if(Character1Chosen){
					 Application.LoadLevel("nv1_taysap");
				}
			// Pressing "2" hands the stage on to Board3Active, and pressing "3" below returns it
			// to Board1Active.
			Board3Active=true;
			Board2Active=false;
				if(Character2Chosen){
		            Application.LoadLevel("nv2_taysap");
				}
				if(Character3Chosen){
		            Application.LoadLevel("nv3_taysap");
				}
				if(Character4Chosen){
		            Application.LoadLevel("nv4_taysap");
				}
		}
		// Nhấn vào nut 3
		if(name =="3"){
				GameObject Nhacnen = GameObject.FindGameObjectWithTag("nhac");
				Destroy(Nhacnen);
				Debug.Log(Character3Chosen);
				if(Character1Chosen){
					 Application.LoadLevel("nv1_trangtri");
				}
			Board1Active=true;
			Board3Active=false;
				if(Character2Chosen){
		            Application.LoadLevel("nv2_trangtri");
				}
				if(Character3Chosen){
		            Application.LoadLevel("nv3_trangtri");
				}
				if(Character4Chosen){
		            Application.LoadLevel("nv4_trangtri");
				}
		}
	}
	// hàm k1 để chuyển scene 
	void k1(){
		Application.LoadLevel("select_nv");
	}
	// hàm k2 để chuyển scene
	void k2(){
		Application.LoadLevel("select_princess");
	}
}
