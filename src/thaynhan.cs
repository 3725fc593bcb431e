/*
 * Handles a pick among sibling objects. When an object whose tag equals chuot enters one of them,
 * the whole sibling group is locked and a sound plays, and this object's sprite is shown only if
 * its own name also equals chuot. A static counter ends the round at 5 picks: it fades Duttay and
 * Igo_hien, locks btn6 and Igo_hien, and hides kaka's children. Five seconds later it sets
 * Spa_Control's intButton and intImage to 7 and swaps khung2 for khung_1.
 */
using UnityEngine;

public class thaynhan : MonoBehaviour {
    public Spa_Control control;
    public int intMuiten = 0;
    public int intMouse = 0;
    public int intButton = 0;
    public int intImage = 0;
    /// <summary>
    /// This field is static, so every instance shares it and it survives scene loads. It goes back
    /// to 0 only on reaching 5.
    /// </summary>
    public static int check=0;
    public bool isMatch = false;
    public static string tenIgo =null;
    public string chuot;
	// Use this for initialization
	void Start () {
        control = GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
    }

    void Update () {
	
	}


    void complete(){
        control.intMuiten = intMuiten;
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;
    }
    void OnTriggerEnter2D (Collider2D other) {
        if (other.gameObject.tag == chuot) {
            this.gameObject.collider2D.enabled = false;
            check++;
            Debug.Log(check);
            // transform.parent's children include this object, so after one pick no member of the
            // group reacts again.
            foreach (Transform Igo_clone in transform.parent) {
                Igo_clone.collider2D.enabled = false;
            }
            GameObject m = GameObject.Find ("nhac_bangvetthuong");
            m.audio.Play ();

            if(gameObject.name == chuot){
                isMatch = true;
                gameObject.GetComponent<SpriteRenderer> ().enabled = true;
            } else {
                gameObject.GetComponent<SpriteRenderer> ().enabled = false;
            }

        }
        // This is checked on every trigger entry, tagged or not. Resetting to 0 straight away
        // means the end sequence starts once per five picks.
        if (check == 5) {
            check = 0;
            Invoke("aa1",1f);
            GameObject m = GameObject.Find("Duttay");
            iTween.FadeTo(m.gameObject,0f,2.5f);
            Invoke("aa",5f);

             GameObject m1 = GameObject.Find("btn6");
              foreach (Transform b in m1.transform) {
                b.collider2D.enabled = false;
            }

            GameObject m2 = GameObject.Find("kaka");
            foreach (Transform c in m2.transform) {
                c.gameObject.SetActive(false);
            }

            GameObject m3 = GameObject.Find("Igo_hien");
            foreach (Transform t in m3.transform) {
                foreach (Transform t1 in t.transform) {
                    t1.collider2D.enabled = false;
                }
            }
        }
    }
    void aa(){
        control.intButton = 7;
        control.intImage = 7;
        GameObject m=GameObject.Find("khung").transform.FindChild("khung_1").gameObject;
        m.gameObject.SetActive(true);
        GameObject m1=GameObject.Find("khung").transform.FindChild("khung2").gameObject;
        m1.gameObject.SetActive(false);


    }
    void aa1(){
        GameObject m = GameObject.Find("Igo_hien");
        iTween.FadeTo(m.gameObject,0f,3f);
    }
}
