using UnityEngine;

/// <summary>
/// On "Main Camera": the motion amounts that Parallax reads, and, when the level loads, the
/// scene's parts handed to AppState, which is made by code and so has them from nothing else.
/// </summary>
public class Main : MonoBehaviour {
	public float speed = 1f;
	public float translationAmount = 100f;
	public float damping = 0.5f;
	public float rotationAmount = 5f;

	void Awake () {
		AppState state = AppState.Instance;
		state.mainCamera = camera;
		state.mainCameraSkybox = GetComponent<Skybox>();
		state.cameraSpacedust = GameObject.Find("Camera Spacedust").camera;
		state.cameraClock = GameObject.Find("Camera Clock").camera;
		state.fpsCamera = GameObject.Find("Camera FPS").camera;
		state.asteroidLight = GameObject.Find("Asteroid Light").GetComponent<Light>();
		state.mainClockGo = GameObject.Find("MainClock");
		state.mainClockCS = state.mainClockGo.GetComponent<MainClock>();
		for ( int i=0; i<state.flares.Length; i++ ) {
			state.flares[i] = GameObject.Find("Flare" + (i + 1));
		}
		// as Orientation decides: only width greater than height is landscape
		state.orient = (Screen.width>Screen.height)?false:true;
	}
}
