/*
 * Holds two public float fields and has no behaviour of its own.
 */
using UnityEngine;

public class CameraFOV : MonoBehaviour {
	public float FOVL;
	public float FOVP;
}
