/*
 * Turns its object toward target on each physics step, easing by a fixed factor and nudged by the
 * Parallax object's tilt offset scaled by accelerometerSensitivity.
 */
using UnityEngine;

public class SmoothLookAt : MonoBehaviour {
	public Transform target;
	private Parallax parallax;
	public float damping = 6.0f;
	public float minDistance = 10.0f;
	// Use this for initialization
	void Start () {
		parallax=GameObject.Find("Parallax").GetComponent<Parallax>();
	}

	void FixedUpdate () {
		var rotation = Quaternion.LookRotation(target.position - transform.position+(parallax.offset*AppState.Instance.accelerometerSensitivity*.02f));
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 5.0f);
	}
}
