/*
 * Holds the current index for each group of tagged objects and keeps exactly the matching object
 * visible. Other scripts set intButton, intMuiten, intMouse and intImage, and Update applies them
 * every frame. Tags are searched once at Start, and FindGameObjectsWithTag finds only active
 * objects, so objects inactive then are never managed.
 */
using UnityEngine;

public class Spa_Control : MonoBehaviour {
				public GameObject[] listButton;
				public GameObject[] listMouse;
				public GameObject[] listMask;
				public GameObject[] listMuiten;
				public GameObject[] listImage;
				public int intMuiten;
				public int intButton;

                 public int intMouse;
				public int intImage;
				public int intMask;
	
	

    // Use this for initialization
    void Start() {

        listButton = GameObject.FindGameObjectsWithTag("Button");
        listMask = GameObject.FindGameObjectsWithTag("Mask");
        listMouse = GameObject.FindGameObjectsWithTag("Mouse");
        listMuiten = GameObject.FindGameObjectsWithTag("Muiten");
        listImage = GameObject.FindGameObjectsWithTag("Image");
        foreach (GameObject btn in listButton)
        {
            btn.gameObject.SetActive(false);
        }
        foreach (GameObject muiten in listMuiten) {
						muiten.SetActive (false);
		}
        foreach (GameObject mouse in listMouse)
        {
            mouse.SetActive(false);
        }
		foreach (GameObject image in listImage) {
						image.SetActive (false);
		}
		foreach (GameObject mask in listMask) {
						MaskOpacity (mask, 0, 0);
		}
    }

    // Update is called once per frame
	void Update () {
		foreach (GameObject muiten in listMuiten) {
			// For example, intMuiten 3 leaves only the object named muiten3 active; if no name
			// matches, the whole group is hidden.
			if("muiten"+intMuiten==muiten.name){
				muiten.SetActive(true);
			}else{muiten.SetActive(false);}
		}
		foreach (GameObject btn in listButton) {
			if(btn.name=="btn"+intButton){
				btn.gameObject.SetActive(true);
			}else{btn.gameObject.SetActive(false);}
				}

        foreach (GameObject mouse in listMouse)
        {
            if ("mouse" + intMouse == mouse.name)
            {
                mouse.SetActive(true);
            }
            else { mouse.SetActive(false); }
        }
		foreach (GameObject image in listImage) {
			if("image"+intImage==image.name){
				image.SetActive(true);
			}else{image.SetActive(false);}
				}

    }

    /// <summary>
    /// Value is the target alpha and time the fade duration in seconds, passed straight to iTween.
    /// </summary>
    public static void MaskOpacity(GameObject obj, float value, float time)
    {
        iTween.FadeTo(obj, value, time);
    }
}
