/*
 * At Start, places the object at the camera's top-left corner in world units, shifted right by
 * itemWidth plus marginLeft and down by marginTop.
 */
using UnityEngine;

public class marginTopLeft : MonoBehaviour {
	public float marginTop;
	public float marginLeft;

	private float itemWidth;
	private float itemHeight;

	// Update is called once per frame
	void Update () {
	
	}

	public static bool zooming = false;

	void Start () {
		gameObject.transform.position =
			new Vector2( 
			Camera.main.ViewportToWorldPoint(new Vector2(0,1)).x + itemWidth + marginLeft, 
			Camera.main.ViewportToWorldPoint(new Vector2(0,1)).y - marginTop);
	
	}
	
	
}
