/*
 * Keeps four character objects, the children nv1 to nv4 of nv, shown or hidden to match the static
 * click_btn.Character1Chosen to Character4Chosen flags, and logs all four flags every frame.
 */
using UnityEngine;

public class CharacterFinder : MonoBehaviour {
public GameObject Character1;
public GameObject Character2;
public GameObject Character3;
public GameObject Character4;
// Use this for initialization
void Start () {
    // References are cached in Start because GameObject.Find cannot locate inactive objects, while
    // FindChild on the nv transform can. The nv object itself must be active at this point.
    Character1 = GameObject.Find("nv").transform.FindChild("nv1").gameObject;
    Character2 = GameObject.Find ("nv").transform.FindChild ("nv2").gameObject;
    Character3 = GameObject.Find ("nv").transform.FindChild ("nv3").gameObject;
    Character4 = GameObject.Find ("nv").transform.FindChild ("nv4").gameObject;

    }
    void Update () {
        Debug.Log(click_btn.Character1Chosen + " 1");
        Debug.Log(click_btn.Character2Chosen + " 2");
        Debug.Log(click_btn.Character3Chosen + " 3");
        Debug.Log (click_btn.Character4Chosen + " 4");
        // This runs every frame, so any change to a flag, including the reset done by btn_replay,
        // shows up on the next frame.
        if(click_btn.Character1Chosen){
            Character1.SetActive(true);
        }else{
            Character1.SetActive(false);
        }
        if(click_btn.Character2Chosen){
            Character2.SetActive(true);
        }
        else{
            Character2.SetActive(false);
        }
        if(click_btn.Character3Chosen){
            Character3.SetActive(true);
        }
        else{
            Character3.SetActive(false);
        }
        if(click_btn.Character4Chosen){
            Character4.SetActive(true);
        }else{
            Character4.SetActive(false);
        }
    }

   
}
