using UnityEngine;

public class Music : MonoBehaviour {
public	GameObject music;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(name=="btn"){
			Awake ();
		}
	} 
	/// <summary>
	/// Keeps one Music-tagged object across scene loads and spawns it only when none exists.
	/// </summary>
	void Awake(){
		GameObject 	nhac=GameObject.FindGameObjectWithTag("Music");
		if(!nhac){
	     nhac=(GameObject)Instantiate(music,transform.position, Quaternion.identity);
		}
		DontDestroyOnLoad(nhac);
	}
}
