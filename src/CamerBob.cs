/*
 * Shakes this object each frame by a sine and cosine offset scaled by bobbing, and shows the
 * latest offset on screen.
 */
using UnityEngine;

public class CamerBob : MonoBehaviour {
	public float bobbing = 0;
	private Vector3 bobbingOffset;
	private float X, Y, Z;
	private Parallax parallax;
	private Vector3 demoOffset = Vector3.zero;
	
	void Start ()
	{
		parallax = GameObject.Find("Parallax").GetComponent<Parallax>();
	}
	
	void Update ()
	{
		if ( bobbing != 0 ) {
			// The offsets add up frame after frame rather than being reset. Random.Range(1, 2)
			// with int arguments always returns 1, so bobbing 25 gives a peak x of 50, y of 25 and
			// z of 12.5.
			bobbingOffset = new Vector3 ( ( Mathf.Sin ( Time.time * Random.Range ( 1, 2 ) / 3 ) * bobbing ) * 2, Mathf.Cos ( Time.time * Random.Range ( 1, 2 ) ) * bobbing, ( Mathf.Cos ( Time.time * Random.Range ( 1, 2 ) ) * bobbing ) * 0.5f );
			transform.position += bobbingOffset;
		}
	}
	
	void OnGUI()
	{
		GUI.Label( new Rect( 0, 20, 300, 20 ), "Bobbing X = " + bobbingOffset.x );
		GUI.Label( new Rect( 0, 40, 300, 20 ), "Bobbing Y = " + bobbingOffset.y );
	}
}
