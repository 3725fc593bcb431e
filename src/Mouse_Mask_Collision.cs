/*
 * Fades maskObj in steps, one step per trigger hit from an object with the same name. After
 * countCollision hits, it disables the mask's collider and pushes this object's indices into
 * Spa_Control.
 */
using UnityEngine;

public class Mouse_Mask_Collision : MonoBehaviour
{
    public GameObject maskObj;
    public int countCollision;
    public Vector2 fromToFade;
    int count = 0;
    float unitOpacity;
    public Spa_Control control;
    public int intMuiten;
    public int intMouse;
    public int intButton;
    public int intImage;
    public int intMask;

    // Use this for initialization
    public virtual void Start()
    {
		control=GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Until the first hit this runs every frame, keeping the collider on, holding opacity at
        // fromToFade.x and computing the step. With x=1, y=0 and countCollision=4, the step is
        // -0.25, so after two hits the fade target is 0.5.
        if (count == 0)
        {
            maskObj.collider2D.enabled = true;
            Spa_Control.MaskOpacity(maskObj, fromToFade.x, 0);
            unitOpacity = -(fromToFade.x - (fromToFade.y)) / countCollision;
        }

        if (count == countCollision)
        {
            maskObj.collider2D.enabled = false;
            complete();
        }
    }

    public virtual void complete()
    {
		// Since count only grows from zero, -1 never matches, so complete runs once.
		countCollision = -1;

		control.intMuiten=intMuiten;
		control.intMouse=intMouse;
		control.intButton=intButton;
		control.intImage=intImage;
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        // Matches by name only, so any object named like maskObj counts.
        if (other.gameObject.name == maskObj.name)
        {
			GameObject nhacoz=GameObject.Find("nhac_xoathuoc");
			nhacoz.audio.Play();
            count++;
            Spa_Control.MaskOpacity(maskObj, fromToFade.x + count * unitOpacity, 1);
        }
    }
}
