using UnityEngine;

public class more : MonoBehaviour {

	public string URL;
	// Use this for initialization
	void Start () {
		// Replaces any URL set in the Inspector.
		URL = "http://redirect.example/com.example.princesshanddoctor";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Needs a collider on this object to receive clicks.
	/// </summary>
	void OnMouseDown(){
		Application.OpenURL (URL + "&device=UNITY_ANDROID");
	}
}
