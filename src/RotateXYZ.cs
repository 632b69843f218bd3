/*
 * Spins its object on each physics step about X, Y and Z at per-axis rates, all scaled by
 * AppState.Instance.asteroidOrbitalSpeed.
 */
using UnityEngine;

public class RotateXYZ : MonoBehaviour {
	public float rotateXAmount;
	public float rotateYAmount;
	public float rotateZAmount;
	
	void FixedUpdate () {
		transform.Rotate((Time.deltaTime * rotateXAmount )*AppState.Instance.asteroidOrbitalSpeed, (Time.deltaTime * rotateYAmount )* AppState.Instance.asteroidOrbitalSpeed, (Time.deltaTime * rotateZAmount )* AppState.Instance.asteroidOrbitalSpeed);
	}
}
