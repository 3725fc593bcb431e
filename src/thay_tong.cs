/*
 * On click, toggles the child of ngontay named by the static tennhan and hides all the others,
 * leaving at most one visible. Turning it on also hides the muiten1 to muiten3 objects under
 * bantay and plays the button sound.
 */
using UnityEngine;

public class thay_tong : MonoBehaviour {
    public GameObject ngontay;
    /// <summary>
    /// This is a separate static from thay_hoavan.tennhan despite the shared name. This class only
    /// reads it, and btn_replay sets it to null, which hides every child.
    /// </summary>
    public static string tennhan;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnMouseDown(){
        foreach (Transform nhan in ngontay.transform) {
            if (nhan.name == tennhan) {
                
                if (nhan.gameObject.activeSelf == false) {
                    nhan.gameObject.SetActive (true);
                    GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten1").gameObject;
                    m.gameObject.SetActive(false);
                    GameObject m1=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten2").gameObject;
                    m1.gameObject.SetActive(false);
                    GameObject m2=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten3").gameObject;
                    m2.gameObject.SetActive(false);
                    GameObject m3 = GameObject.Find("nhac_button");
                    m3.audio.Play ();

                } else {
                    nhan.gameObject.SetActive (false);
                }
            } else {
                nhan.gameObject.SetActive (false);
            }
        }
    }
}
