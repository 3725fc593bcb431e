/*
 * On click, shows or hides the child of ngontay named by the static tennhan and hides every other
 * child, so at most one stays visible. The button sound plays only when that child is turned on.
 * If tennhan is null or matches nothing, all children are hidden.
 */
using UnityEngine;

public class thay_hoavan : MonoBehaviour {
    public GameObject ngontay;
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
                    GameObject m = GameObject.Find("nhac_button");
                    m.audio.Play ();

                    }
                    else{
                        nhan.gameObject.SetActive (false);
                    }

                }
            else{
                nhan.gameObject.SetActive (false);
            }
        }
    }
}
