/*
 * Fades one mask object step by step as it enters this object's trigger, from fromToFade.x to
 * fromToFade.y across countCollision hits. It then turns off the mask's collider and pushes this
 * step's values into Spa_Control.
 */
using UnityEngine;

public class xabong : MonoBehaviour {
    public GameObject maskObj;
    public int countCollision;
    public Vector2 fromToFade;

    private int count = 0;

    private float unitOpacity;
    public Spa_Control control;
    public int intMuiten = 0;
    public int intMouse = 0;
    public int intButton = 0;
    public int intImage = 0;
    public int intMask = 0;
    // Use this for initialization
    public virtual  void Start () {
        control = GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();

    }

    // Update is called once per frame
    public virtual void Update () {
        if (count == 0) {
            maskObj.collider2D.enabled = true;
            Spa_Control.MaskOpacity (maskObj, fromToFade.x, 0f);
            unitOpacity = - (fromToFade.x - fromToFade.y) / countCollision;

        }
        if (count == countCollision) {
            maskObj.collider2D.enabled = false;
            complete ();
        }


    }

    public virtual void complete(){
        // Setting countCollision to -1 means count == countCollision never matches again, so
        // complete runs no more than once.
        countCollision = -1;
        control.intMuiten = intMuiten;
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intMask = intMask;
        control.intImage = intImage;
    }


    public virtual  void OnTriggerEnter2D (Collider2D other) {
        if (other.gameObject.name == maskObj.name) {
            GameObject m = GameObject.Find ("nhac_xoaxaphong");
            // Starting the sound only when it is silent stops rapid hits from restarting it each
            // time.
            if (!m.audio.isPlaying) {
                m.audio.Play ();
            }
            count++;

            Spa_Control.MaskOpacity (maskObj,fromToFade.x + count * unitOpacity, 1f);
        }
    
    }
}
