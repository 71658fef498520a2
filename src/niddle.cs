using UnityEngine;

/// <summary>
/// Added to the next button when a level is done; swings its object back and forth about z every
/// frame, like a needle, to draw the eye.
/// </summary>
public class niddle : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.localEulerAngles = new Vector3 (0, 0, Mathf.Sin (Time.time * 4f) * 15f);
	}
}
