using UnityEngine;

//sự kiện đổi tên tay nhan dau 
public class click_nhan1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//click chuyển tên nhẫn đầu
	void OnMouseDown () {
	// The clicked object's name is stored as the selected ring; children of "kaka" and "btn6" are
	// matched by that same name.
	thaynhan.tenIgo =  this.name;
	GameObject nhac = GameObject.Find ("nhac_button");
	nhac.audio.Play ();
	GameObject kaka= GameObject  .Find("kaka");
		// Only the child of "kaka" whose name matches is shown and moved to the fixed spot; all
		// others are hidden.
		foreach (Transform ban in kaka.transform){
			if(this.name==ban.name){
				ban.gameObject.SetActive(true);
				ban.transform.localPosition = new Vector3(2.33f,2.33f,0);
		GameObject btn6= GameObject  .Find("btn6");					
		foreach (Transform con in btn6.transform){
		// In "btn6" the button for the ring now worn is hidden and the rest are shown, so the worn
		// ring cannot be picked again.
		if(con.name == ban.name ){
			con.gameObject.SetActive(false);
		}else {
			con.gameObject.SetActive(true);
			}
		}
				}else{
					ban.gameObject.SetActive(false);
			}
		
		
	}
}
}
