/*
 * Records the clicked item's name in thay_tong.tennhan and shows at most one arrow under
 * mario_ozawa/bantay, picked by the name of the item's parent panel; the other arrows are hidden.
 */
using UnityEngine;

//sự kiện đổi tên tay tổng
public class click_chuyentong : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//click chuyển tên tổng
	void OnMouseDown () {
		 thay_tong.tennhan  = this.name;					
		// Example: an item in khung2 turns muiten1 on and turns muiten2 and muiten3 off, while an
		// item whose parent is not khung1 to khung5 hides all three. The nut_tat buttons hide
		// these arrows again.
		if( this.transform.parent.name == "khung1" ||  this.transform.parent.name == "khung2" || this.transform.parent.name == "khung3"){
		GameObject a= GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten1").gameObject;
			a.gameObject.SetActive(true);
			
		}else {
		GameObject a= GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten1").gameObject;
			a.gameObject.SetActive(false);		
			}
		if( this.transform.parent.name == "khung4"){
		GameObject a= GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten2").gameObject;
			a.gameObject.SetActive(true);
		}else {
		GameObject a= GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten2").gameObject;
			a.gameObject.SetActive(false);
			}
		if( this.transform.parent.name == "khung5"){
		GameObject a= GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten3").gameObject;
			a.gameObject.SetActive(true);
			
		}else {
		GameObject a= GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("muiten3").gameObject;
			a.gameObject.SetActive(false);
			}
	}
}
