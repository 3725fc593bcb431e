/*
 * Fades a mask object step by step on repeated trigger contacts, then hands values to Spa_Control.
 * Each entry by an object named like maskObj plays nhac_khanlau and moves the opacity one step
 * from fromToFade.x toward fromToFade.y. Update completes after countCollision hits.
 */
using UnityEngine;
public class khan_lau : MonoBehaviour
{
    public GameObject maskObj;
    public int countCollision;
    public Vector2 fromToFade;
    int count;
    float unitOpacity;
    public Spa_Control control;
    public int intMuiten, intMouse, intButton, intImage, intMask;
    // Use this for initialization
    public virtual void Start()
    {
        control = GameObject.FindGameObjectWithTag("Body").GetComponent<Spa_Control>();
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // This block repeats every frame until the first hit, so the mask is held at the starting
        // opacity until then.
        if (count == 0)
        {
            maskObj.collider2D.enabled = true;
            Spa_Control.MaskOpacity(maskObj, fromToFade.x, 0);
            // With fromToFade (1, 0) and countCollision 4, unitOpacity is -0.25, so the four hits
            // give opacities of 0.75, 0.5, 0.25 and 0.
            unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision;
        }
        if (count == countCollision)
        {
            maskObj.collider2D.enabled = false;
            complete();
        }
    }
    public virtual void complete()
    {
        // With countCollision set to -1, the non-negative count can never match again, so complete
        // runs only once.
        countCollision = -1;
        control.intMuiten = intMuiten;
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intMask = intMask;
        control.intImage = intImage;

    }
    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == maskObj.name)
        {
            GameObject nhac = GameObject.Find("nhac_khanlau");
            nhac.audio.Play();
            count++;
            Spa_Control.MaskOpacity(maskObj, fromToFade.x + count * unitOpacity, 1);
        }
    }

}
