/*
 * Rotates its object from drags: on each physics step, the first touch's movement delta is scaled
 * by per-axis sensitivity and frame time and added to the local Euler angles.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At CS")]
public class SmoothLookAtSwipe : MonoBehaviour {
	public Transform target;
	public bool invertX;
	public bool invertY;
	private Color color;
	public float damping = 6.0f;
	public bool smooth = true;
	public float minDistance = 10.0f;
	public string property = string.Empty;
	public float sensitivityX = 10F;
	public float sensitivityY = 10F;
	private float alpha = 1f;

	void FixedUpdate () {


		if (Input.touches.Length > 0)
		{
			// Just take the first touch, you can configure your game to support multiple touches.
			Touch firstTouch = Input.touches[0];
			if (firstTouch.phase == TouchPhase.Moved)
			{
				Vector2 touchDelta = firstTouch.deltaPosition;
				float x = touchDelta.x * sensitivityX * Time.deltaTime;
				// Unless inverted the sign flips, so dragging right turns the object left;
				// horizontal drag drives yaw and vertical drag drives pitch.
				x = invertX ? x : x * -1f;

				float y = touchDelta.y * sensitivityY * Time.deltaTime;
				y = invertY ? y : y * -1f;
				transform.localEulerAngles += new Vector3(y,x,0);

			}
		}
	}
}
