/*
 * Fades two mask objects step by step as they enter this object's trigger. Each fades from
 * fromToFade.x towards fromToFade.y over its own number of hits. Only the first mask, on its final
 * hit, pushes this step's values into Spa_Control through complete.
 */
using UnityEngine;

public class MaskFadeDouble : MonoBehaviour {
    public GameObject maskObj;
    public int countCollision;
    public GameObject maskObj1;
    public int countCollision1;
    public Vector2 fromToFade;

    private int count = 0;
    private int count1 = 0;

    private float unitOpacity;
    private float unitOpacity1;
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
            // Until the first hit, each frame resets the mask to the start value and recomputes
            // the step. For fromToFade (1, 0) and countCollision 4 the step is -0.25, so the hits
            // pass 0.75, 0.5, 0.25 and 0 to MaskOpacity.
            unitOpacity = - (fromToFade.x - fromToFade.y) / countCollision;

        }
        if (count == countCollision) {
            maskObj.collider2D.enabled = false;
            complete ();
        }
        
     
        if (count1 == 0) {
            maskObj1.collider2D.enabled = true;
            Spa_Control.MaskOpacity (maskObj1, fromToFade.x, 0f);
            unitOpacity1 = - (fromToFade.x - fromToFade.y) / countCollision1;
            
        }
        if (count1 == countCollision1) {
            maskObj1.collider2D.enabled = false;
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
            count++;

            Spa_Control.MaskOpacity (maskObj,fromToFade.x + count * unitOpacity, 1f);
        }
        if (other.gameObject.name == maskObj1.name) {
            count1++;

            Spa_Control.MaskOpacity (maskObj1,fromToFade.x + count1 * unitOpacity1, 1f);
        }
    }
}
