/*
 * Logs a message when a trigger collider tagged "Asteroid" enters this object's trigger.
 */
using UnityEngine;

public class AsteroidColliderDetection : MonoBehaviour {
	private Rigidbody rb;
	private float velocity = 0.0f;
	private float vx = 0.0f;
	private float vy = 0.0f;
	private float vz = 0.0f;
	float fieldRadius = 4000f;
	float maxVelocity = 100;
	float scaleSize = 1;

	void OnTriggerEnter(Collider target) {
		if (target.gameObject.tag == "Asteroid") {
			Debug.Log ( "collided with Sphere!" );
		}
	}
}
