/*
 * Drifts an asteroid inside a cube around the scene by giving it a random start position, velocity
 * and spin. A repeating check then sends it back toward the centre.
 */
using UnityEngine;
using System;

public class Asteroid : MonoBehaviour {
	private Rigidbody rb;
	private float velocity = 0.0f;
	private float vx = 0.0f;
	private float vy = 0.0f;
	private float vz = 0.0f;
	private Vector3 pos;
	float fieldRadius = 5000f;
	float maxVelocity = 100;
	float clockOffset = 750;
	float scaleSize = 1;
	
	void Start () {
		pos = UnityEngine.Random.insideUnitSphere * fieldRadius;
		// The start point is shifted by 750 in z, so it can begin up to 5750 out, beyond the limit
		// that DoUpdate enforces.
		pos.z += clockOffset; 
		transform.position = pos;
		rb = GetComponent<Rigidbody>();
		rb.velocity = new Vector3(UnityEngine.Random.Range(-maxVelocity, maxVelocity), UnityEngine.Random.Range(-maxVelocity, maxVelocity), UnityEngine.Random.Range(-maxVelocity, maxVelocity));
		rb.angularVelocity = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
		transform.localScale = new Vector3(transform.localScale.x * scaleSize, transform.localScale.y * scaleSize, transform.localScale.z * scaleSize);
		// Bounds are checked every 3 seconds, not every frame, so at the top speed of 100 an
		// asteroid can pass a limit by up to 300 units.
		InvokeRepeating("DoUpdate", 0, 3);
	}
	
	void DoUpdate() {
		if (Math.Abs(transform.position.x) > fieldRadius)
		{
			// The component is pointed back toward the origin without changing its speed. For
			// example, x = 5200 with vx = 30 gives vx = -30.
			rb.velocity = new Vector3(-Math.Sign(transform.position.x) * Math.Abs(rb.velocity.x), rb.velocity.y, rb.velocity.z);
		}
		
		if (Math.Abs(transform.position.y) > fieldRadius)
		{
			rb.velocity = new Vector3(rb.velocity.x, -Math.Sign(transform.position.y) * Math.Abs(rb.velocity.y), rb.velocity.z);
		}
		
		if (Math.Abs(transform.position.z) > fieldRadius)
		{
			rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y, -Math.Sign(transform.position.z) * Math.Abs(rb.velocity.z));
		}
	}
}
