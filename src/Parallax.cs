/*
 * Moves and turns its object on each physics step toward its start position plus three summed
 * offsets: the change in a low-pass filtered gyroscope gravity or accelerometer vector, a
 * ping-pong dolly with sine and cosine sway in cinema mode, and a random camera bob. SmoothDamp
 * eases toward that sum, and rotation follows the Tracker object's position scaled by the Main
 * camera component's settings. Tuning comes from AppState.Instance, and offset is public so other
 * scripts can read the tilt.
 */
using UnityEngine;

public class Parallax : MonoBehaviour {
	public static bool UseGyroscope = true;
	public float zFactor;		// factor to define how quickly move objects towards the camera.
	public float frequency;
	public Vector3 acceleration;
	public Vector3 lastAcceleration;
	public Vector3 offset;
	private Vector3 startPos;
	private Vector3 velocity = Vector3.zero;
	private Vector3 demoOffset;
    private Vector3 lowPassValue = Vector3.zero;
    /// <summary>
    /// With the defaults this is (1/60)/0.1, about 0.167, so each sample moves the filtered vector
    /// a sixth of the way.
    /// </summary>
    private float lowPassFilterFactor = accelerometerUpdateInterval / lowPassKernelWidthInSeconds;
    private static float accelerometerUpdateInterval = 1.0f / 60.0f;
    private static float lowPassKernelWidthInSeconds = 0.1f;
	Main main;
	GameObject parallaxGO;
	TouchLook tracker;
	Vector3 bobbingOffset;
    public bool IsGyroEnabled { get; private set; }
    void Start(){
		if (UseGyroscope && SystemInfo.supportsGyroscope)
		{
			Input.gyro.enabled = true;
			IsGyroEnabled = true;
		}
		lastAcceleration = lowPass();
		startPos = transform.position;
		main=GameObject.Find("Main Camera").GetComponent<Main>();
		tracker=GameObject.Find("Tracker").GetComponent<TouchLook>();
	}

	void FixedUpdate() {
		if(AppState.Instance.accelerometerSensitivity>0){
			acceleration = lowPass();
			// The offset comes from the step-to-step change in the filtered vector rather than its
			// absolute value, so a steady tilt yields no offset.
			offset = new Vector3((-main.speed * (lastAcceleration.x - acceleration.x) * main.translationAmount),(-main.speed* (lastAcceleration.y - acceleration.y) * main.translationAmount), 0);
			lastAcceleration=acceleration;
		}
		else{
			offset=Vector3.zero;
		}

		if(AppState.Instance.cinemaCameraMode){
			// zFactor runs from 0 up to cinemaDepth and back; a depth of 0 or less holds it at 0.
			zFactor=AppState.Instance.cinemaDepth>0?Mathf.PingPong(Time.time * AppState.Instance.cinemaCameraSpeed, AppState.Instance.cinemaDepth):0;
			demoOffset=new Vector3(-Mathf.Sin(Time.time*.25f)*(zFactor*AppState.Instance.cinemaHDisAmount),-Mathf.Cos(Time.time*.2f)*(zFactor*AppState.Instance.cinemaVDisAmount),-zFactor);
		}
		else{
			demoOffset=Vector3.zero;
		}

		if(AppState.Instance.cameraBobAmount>0f){
			bobbingOffset=new Vector3(
				(Mathf.Sin(Time.time*Random.Range(1,2)/3)*AppState.Instance.cameraBobAmount)*2,
				Mathf.Cos(Time.time*Random.Range(1,2))*AppState.Instance.cameraBobAmount,
				(Mathf.Cos(Time.time*Random.Range(1,2))*AppState.Instance.cameraBobAmount)*.5f
				);
		}else{
			bobbingOffset=Vector3.zero;
		}

		transform.position = Vector3.SmoothDamp(transform.position, startPos + demoOffset+offset+bobbingOffset, ref velocity, main.damping);

		if(AppState.Instance.cinemaCameraMode){
			transform.rotation = Quaternion.Euler(tracker.transform.position.y * main.rotationAmount, -tracker.transform.position.x * main.rotationAmount+Mathf.Sin(Time.time*AppState.Instance.frequency)*AppState.Instance.amplitude, 0);
		}
		else{
			transform.rotation = Quaternion.Euler(tracker.transform.position.y * main.rotationAmount, -tracker.transform.position.x * main.rotationAmount, 0);
		}

	}


	public Vector3 lowPass() {
		lowPassValue = Vector3.Lerp(lowPassValue, IsGyroEnabled ? Input.gyro.gravity:Input.acceleration, lowPassFilterFactor);
		// Normalizing keeps only the direction, so the size of a shake does not scale the offset.
		lowPassValue.Normalize();
		return lowPassValue;
	}


}
