using UnityEngine;

/// <summary>
/// The player's drag control of the dolphin in Level2 and Level3. CollisionHandler removes it at the
/// top edge and adds it back on landing.
/// </summary>
public class dg : MonoBehaviour {

	// Called while the pointer is held on the dolphin and moved; the dolphin keeps its z
	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
