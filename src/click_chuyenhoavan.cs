using UnityEngine;

//sự kiện đổi tên tay hoavan

public class click_chuyenhoavan : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//click chuyển tên hoavan
	void OnMouseDown () {
		 // The clicked object's name is handed over as the selected pattern.
		 thay_hoavan.tennhan = this.name;
		
	}
}
