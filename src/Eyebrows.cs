using UnityEngine;

/// <summary>
/// Each Unity message here only forwards to MouseEyebrows_collision.
/// </summary>
public class Eyebrows : MouseEyebrows_collision {
	// Use this for initialization
	void Start () {
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}

   void OnTriggerStay2D(Collider2D other)
   {
		base.OnTriggerStay2D (other);
   }
}
