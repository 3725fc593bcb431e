/*
 * Runs a five-step sequence on trigger contacts with objects named box1 to box5. Each match plays
 * the nhac_kinhlup sound, disables that box's collider and writes fixed values into the shared
 * Spa_Control. It also snaps the matching nenmoi child of anhtan to the origin and enables the
 * next box under mario_ozawa/bantay, chaining the steps from box1 to box5.
 */
using UnityEngine;

public class kinhlup : MonoBehaviour {
	public Spa_Control control;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	public int intImage;
	// Use this for initialization
	void Start () {
		// The Spa_Control on the Body-tagged object is the shared state that every trigger branch
		// writes to.
		control = GameObject.FindGameObjectWithTag("Body").GetComponent<Spa_Control>();
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Copies this component's four inspector values into the controller.
	/// </summary>
	private void complete()
	{
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;
	}
	
	private Collider2D other;
	void OnTriggerEnter2D(Collider2D other)
	{

		// Names are compared exactly. The five blocks differ only in the intButton value, the
		// nenmoi index and which box is enabled next.
		if(other.gameObject.name == "box1")
		{
			GameObject obj = GameObject.Find ("nhac_kinhlup");
			obj.audio.Play ();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			control.intMuiten = 0;
			control.intMouse = 0;
			control.intButton = 7;
			control.intImage = 8;
			GameObject nenmoi = GameObject.Find("anhtan").transform.FindChild("nenmoi1").gameObject;
			// A duration of 0 places the background at the origin at once instead of animating it.
			iTween.MoveTo (nenmoi, new Vector3(0, 0, 0), 0);
			GameObject box2 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("box2").gameObject;
			box2.collider2D.enabled = true;
		
		}
		if(other.gameObject.name == "box2")
		{
			GameObject obj = GameObject.Find ("nhac_kinhlup");
			obj.audio.Play ();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			control.intMuiten = 0;
			control.intMouse = 0;
			control.intButton = 70;
			control.intImage = 8;
			GameObject nenmoi = GameObject.Find("anhtan").transform.FindChild("nenmoi2").gameObject;
			iTween.MoveTo (nenmoi, new Vector3(0, 0, 0), 0);
			GameObject box3 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("box3").gameObject;
			box3.collider2D.enabled = true;
		}
		if(other.gameObject.name == "box3")
		{
			GameObject obj = GameObject.Find ("nhac_kinhlup");
			obj.audio.Play ();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			control.intMuiten = 0;
			control.intMouse = 0;
			control.intButton = 71;
			control.intImage = 8;
			GameObject nenmoi = GameObject.Find("anhtan").transform.FindChild("nenmoi3").gameObject;
			iTween.MoveTo (nenmoi, new Vector3(0, 0, 0), 0);
			GameObject box4 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("box4").gameObject;
			box4.collider2D.enabled = true;
		}
		if(other.gameObject.name == "box4")
		{
			GameObject obj = GameObject.Find ("nhac_kinhlup");
			obj.audio.Play ();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			control.intMuiten = 0;
			control.intMouse = 0;
			control.intButton = 72;
			control.intImage = 8;
			GameObject nenmoi = GameObject.Find("anhtan").transform.FindChild("nenmoi4").gameObject;
			iTween.MoveTo (nenmoi, new Vector3(0, 0, 0), 0);
			GameObject box5 = GameObject.Find ("mario_ozawa").transform.FindChild ("bantay").transform.FindChild ("box5").gameObject;
			box5.collider2D.enabled = true;
		}
		// The final step reveals nenmoi5 but enables no further box, which ends the chain.
		if(other.gameObject.name == "box5")
		{
			GameObject obj = GameObject.Find ("nhac_kinhlup");
			obj.audio.Play ();
			other.gameObject.collider2D.enabled = false;
			this.other = other;
			control.intMuiten = 0;
			control.intMouse = 0;
			control.intButton = 73;
			control.intImage = 8;
			GameObject nenmoi = GameObject.Find("anhtan").transform.FindChild("nenmoi5").gameObject;
			iTween.MoveTo (nenmoi, new Vector3(0, 0, 0), 0);
		}
	}
}
