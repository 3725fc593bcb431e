/*
 * Shared button handler for btn_show, btn_replay and btn_play, chosen by this object's name in
 * OnMouseDown. It also keeps one music object alive across scenes. btn_show swaps the frame for
 * the result buttons, destroys that music and switches sounds. btn_replay clears the static
 * selections and returns to main_menu after 1 s.
 */
using UnityEngine;

public class show : MonoBehaviour {
    public GameObject _nhac;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void Awake () {
        GameObject m =GameObject.FindGameObjectWithTag ("nhac");
        // Checking for an existing nhac-tagged object first avoids extra copies when several show
        // components wake or a scene reloads. DontDestroyOnLoad keeps the object through level
        // loads.
        if(!m){
            m=(GameObject)Instantiate (_nhac, transform.position, Quaternion.identity);
        }
        DontDestroyOnLoad (m);
    }
    void OnMouseDown(){
        if(name =="btn_show" ){

            GameObject m = GameObject.Find("nhac_button");
            m.audio.Play ();

            GameObject m2=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("sao").gameObject;
            m2.gameObject.SetActive(true);
            GameObject m3=GameObject.Find("Khung_tong").transform.FindChild("khung").gameObject;
            m3.gameObject.SetActive(false);
            GameObject m4=GameObject.Find("Pho").transform.FindChild("btn_show").gameObject;
            m4.gameObject.SetActive(false);
            GameObject m5=GameObject.Find("Pho").transform.FindChild("btn_replay").gameObject;
            m5.gameObject.SetActive(true);
            GameObject m6=GameObject.Find("Pho").transform.FindChild("btn_more").gameObject;
            m6.gameObject.SetActive(true);

            GameObject m7 =GameObject.FindGameObjectWithTag ("nhac");
            Destroy(m7);
            GameObject m8 = GameObject.Find("nhac_show");
            m8.audio.Play ();
            GameObject m9 = GameObject.Find("nhac_trangtritay");
            m9.audio.Pause ();


        }

        if(name =="btn_replay" ){
            // These static fields outlive scene loads, so they are reset here to board 1, with no
            // character and no selection, before main_menu loads.
            thay_tong.tennhan=null;
            thaynhan.tenIgo=null;
            click_btn.Board1Active=true;
            click_btn.Board2Active = false;
            click_btn.Board3Active = false;
            click_btn.Character1Chosen = false;
            click_btn.Character2Chosen = false;
            click_btn.Character3Chosen = false;
            click_btn.Character4Chosen = false;
             Invoke("pho",1f);
        }

        if(name =="btn_play" ){
            // Calling Awake again recreates the music object if btn_show has destroyed it.
            Awake ();
        }

    }
    void pho(){
        Application.LoadLevel ("main_menu");
    }


   
}
