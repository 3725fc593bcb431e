using UnityEngine;

/// <summary>
/// Drags a tool with the pointer. kt is the input gate: a sequence clears it while it plays and
/// sets it back after.
/// </summary>
public class controllmouse : MonoBehaviour {
	public static bool kt = true;

	void OnMouseDrag () {
		if (kt) {
			Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			transform.position = new Vector3 (point.x, point.y, transform.position.z);
		}
	}
}
