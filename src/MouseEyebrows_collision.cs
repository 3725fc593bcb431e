using UnityEngine;

/// <summary>
/// The rub of Mouse_Mask_Collision, also counted on each frame the tool stays on the mask.
/// </summary>
public class MouseEyebrows_collision : Mouse_Mask_Collision {
	public virtual void OnTriggerStay2D (Collider2D other) {
		OnTriggerEnter2D (other);
	}
}
