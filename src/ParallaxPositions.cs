/*
 * Data-only component holding six floats and two float arrays for other code.
 */
using UnityEngine;

public class ParallaxPositions : MonoBehaviour {
	public float LX;
	public float LY;
	public float LZ;
	public float PX;
	public float PY;
	public float PZ;
	public float[] LFOV;
	public float[] PFOV;
}
