/*
 * Glides its object along x toward a target set by string messages, covering camSpeed of the
 * remaining distance each frame.
 */
using UnityEngine;

public class TouchLook : MonoBehaviour {

	public float sensitivityX = 0.001f;
	public float sensitivityY = 0.001f;
	private Vector2 delta;
	public bool invertX;
	public bool invertY;
	public float scaleFactor = 4f;
	private Vector3 newPosition;
	private float camOffsetFactor=0.5f;
	public float camSpeed=0.1f;	
	public TextMesh touchCoord;
	public Vector3 pos;

	
	void Update() {
		// move it to the far left/right respectively
		newPosition = new Vector3((camOffsetFactor-.5f)*scaleFactor, transform.position.y, transform.position.z);
		transform.position = Vector3.Lerp(transform.position, newPosition, camSpeed);
	}

	
	public void SetCamOffset(string offset) {
		// An unparsable string sets the factor to 0, which sends the object to the far left.
		float.TryParse(offset, out camOffsetFactor);
	}
	
	void SendTouchXY(string xy){		
		string[] xVals = xy.Split (","[0]);
		pos=new Vector3(float.Parse(xVals [0]), Screen.height - float.Parse(xVals [1]), 0);
	}
}
