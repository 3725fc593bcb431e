/*
 * Counts down the objects tagged collisionName as each touches this trigger, one per second. At
 * zero it destroys them, and 1.5 s later complete copies its four values into the Body's
 * Spa_Control and swaps the khung_1 frame for khung2.
 */
using UnityEngine;

public class CollectibleTracker : MonoBehaviour {
	public string collisionName;
	public GameObject[] listObj;
	public int count;
	public Spa_Control control;
	public  bool flag = true;
	public int intMuiten,intMouse,intButton,intImage;
	void Start()
	{
		
		control = GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
		listObj = GameObject.FindGameObjectsWithTag (collisionName);
		count = listObj.Length;
	}
	bool flag1;
	void Update(){
		if(count == 0){
			// flag1 keeps complete from being scheduled again on later frames while count is still
			// 0.
			if(!flag1){Invoke("complete",1.5f);
				flag1 = true;}
			foreach(GameObject item in listObj ){
				Destroy(item);
			}

		}
	}
	void complete(){
		// -1 moves count off 0, so Update stops destroying and scheduling.
		count = -1;
		control.intMuiten = intMuiten;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;
		GameObject go = GameObject.Find("khung").transform.FindChild("khung_1").gameObject;
		go.gameObject.SetActive(false);
		GameObject go1 = GameObject.Find("khung").transform.FindChild("khung2").gameObject;
		go1.gameObject.SetActive(true);
	}
	Collider2D other;
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == collisionName && flag) {
			Invoke ("setEnable", 1f); 
			flag = false;

			other.gameObject.collider2D.enabled = false;
			this.other = other;
			Spa_Control.MaskOpacity(this.other.gameObject,0.5f,2);
			Spa_Control.MaskOpacity(this.other.gameObject,0f,2.5f);
			control.intMuiten = 0;

			GameObject nhac = GameObject.Find("nhac_caomangbam");
			nhac.audio.Play ();
		}		
	}
	void setEnable(){
		// Only a hit that cleared flag decrements count, so each accepted touch counts once.
		if (!flag) {
			flag = true;
			count -- ;
		}
	}
}
