using UnityEngine;

public class marginTopRight : MonoBehaviour {
	 public float marginTop = 80;
	 public float marginRight = 80;
	
	/// <summary>
	/// Runs in Awake so the position is set before any Start reads it.
	/// </summary>
	void Awake () {
		gameObject.transform.position =
			new Vector2( 
   			 Camera.main.ViewportToWorldPoint(new Vector2(1,1)).x - marginRight, 
			Camera.main.ViewportToWorldPoint(new Vector2(1,1)).y - marginTop);

	
	}
	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	
}
