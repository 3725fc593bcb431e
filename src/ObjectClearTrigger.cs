/*
 * Counts contacts with objects tagged collisionName and, once every one has been touched, destroys
 * them and passes this component's four step values to the Spa_Control on the Body-tagged object.
 * Each accepted contact locks further contacts, then after one second unlocks them and decrements
 * count, which Update watches.
 */
using UnityEngine;

public class ObjectClearTrigger : MonoBehaviour {

	public string collisionName;
	public bool flag = true;
	public GameObject[] listObj;
	public int count;
	public Spa_Control control;
	public int intMuiten;
	public int intMouse;
	public int intButton;
	public int intImage;
	
	// Use this for initialization
	void Start () {
	   control = GameObject.FindGameObjectWithTag("Body").GetComponent<Spa_Control>();
		listObj = GameObject.FindGameObjectsWithTag(collisionName);
		count = listObj.Length;
		
	}
	private bool flag1=false;
	// Update is called once per frame
	void Update () {
		// flag1 is set only inside the loop. With an empty list, the branch is stopped by complete
		// setting count to -1, 1.1 s later.
		if (count==0&&flag1==false) {
			Invoke("complete", 1.1f);
			control.intMouse = 0;
			foreach (GameObject obj in listObj) {
				Destroy(obj);
				flag1=true;
			}
		}
	}
	
	private void complete()
	{
		count = -1;
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;
	}

	private Collider2D other;
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag.Equals (collisionName) && flag) {
			Invoke("setEnable", 1f);
			flag = false;
			other.gameObject.collider2D.enabled = false;
			this.other=other;
			Spa_Control.MaskOpacity(this.other.gameObject, 0f, 3f);



			control.intMuiten = 0;
			GameObject obj = GameObject.Find ("nhac_khanlau");
			obj.audio.Play ();

		}
	}
	private void setEnable()
	{
		if (!flag) {
			flag = true;
			// Each accepted contact decrements count once. For example, with three tagged objects,
			// three contacts bring count to 0.
			count--;
		}
	}


}
