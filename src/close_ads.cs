using UnityEngine;
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}

public class close_ads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Tapping this hides the scene object named www, closing the banner.
	/// </summary>
	void OnMouseDown(){
		GameObject www=GameObject.Find("www");
		www.SetActive(false);
	}
}
