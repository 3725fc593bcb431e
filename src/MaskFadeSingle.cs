/*
 * Fades one mask object step by step as it enters this object's trigger, from fromToFade.x to
 * fromToFade.y across countCollision hits, then turns the mask's collider off. Nothing is reported
 * to Spa_Control.
 */
using UnityEngine;

public class MaskFadeSingle : MonoBehaviour {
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
        }


    }



    public virtual  void OnTriggerEnter2D (Collider2D other) {
        // Matching is by name, so any object with maskObj's name counts. Each hit passes
        // fromToFade.x plus count steps to MaskOpacity.
        if (other.gameObject.name == maskObj.name) {
            count++;

            Spa_Control.MaskOpacity (maskObj,fromToFade.x + count * unitOpacity, 1f);
        }
    
    }
}
