/*
 * Spins the object continuously: each physics step eases its rotation toward one degree more about
 * X and Y.
 */
using UnityEngine;

public class MainRotate : MonoBehaviour {
	public Transform TransforObject;
	public float lerpSpeed;
	public Transform CameraPos;
	
	void FixedUpdate () {
		Quaternion from = transform.rotation;
		Quaternion to = Quaternion.Euler (from.eulerAngles.x+1, from.eulerAngles.y+1, 0);
		transform.rotation = Quaternion.Lerp(from,to, Time.deltaTime *lerpSpeed);
	}
}
