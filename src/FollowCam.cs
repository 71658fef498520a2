using UnityEngine;

/// <summary>
/// Tracks the dolphin vertically and clamps the camera's y to the range -0.85 to 0. The z is fixed
/// at -10.
/// </summary>
public class FollowCam : MonoBehaviour {

	GameObject dolphin;

	// Use this for initialization
	void Start () {
		
		dolphin = GameObject.Find ("dolphine1");

	}
	
	// Update is called once per frame
	void Update () {
		// Following happens only while the camera is inside the range, above -0.85 and up to 0. The
		// clamps below then pull it just inside, to -0.001 or -0.84999, so following resumes on the next frame.
		if (transform.position.y > -0.85f) {
			if( transform.position.y <= 0){
				transform.position = new Vector3 (transform.position.x, dolphin.transform.position.y, -10);
			}
		}

		if (transform.position.y > 0) {
			transform.position = new Vector3 (transform.position.x, -0.001f, -10);
		}
		if (transform.position.y < -0.85f) {
			transform.position = new Vector3 (transform.position.x, -0.84999f, -10);
		}
	}
}
