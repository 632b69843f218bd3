/*
 * Each fact starts from Program.Boot, run by the constructor, and changes settings through
 * Program.Send, so every setter is followed by 50 frames before the assertions read AppState, the
 * scene or the GUI labels. Helpers look objects up again on each use because setLevel and Quit
 * replace them, and Near compares angles modulo 360.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of AppState and the scene, each from the app's own start (the example's boot and
/// scene_01), then the setter sent as the phone sends it.
/// </summary>
public class AppTests : Engine {
	public AppTests () {
		Program.Boot();
	}

	/// <summary>
	/// Read afresh each time, since after Quit AppState.Instance is a different object.
	/// </summary>
	static AppState State { get { return AppState.Instance; } }
	/// <summary>
	/// Looked up by name on each use, since setLevel builds a new Parallax.
	/// </summary>
	static Transform Parallax { get { return GameObject.Find("Parallax").transform; } }

	static void Set ( string method, string value ) {
		Program.Send("AppState", method, value);
	}

	/// <summary>
	/// Names of the active flares in array order, Flare1 first.
	/// </summary>
	static string[] Lit () {
		return State.flares.Where(f => f.activeSelf).Select(f => f.name).ToArray();
	}

	/// <summary>
	/// Counts only active asteroids in the scene; AddAsset took the hundred prefabs from Boot out
	/// of the scene.
	/// </summary>
	static int Asteroids () {
		return GameObject.FindGameObjectsWithTag("Asteroid").Length;
	}

	/// <summary>
	/// IEEERemainder folds the difference into -180 to 180, so 359.8 against 0 passes: the
	/// remainder is -0.2, which is under 0.5.
	/// </summary>
	static void Near ( float expectedDegrees, float degrees ) {
		Assert.True(Math.Abs(Math.IEEERemainder(degrees - expectedDegrees, 360)) < 0.5, degrees + " is not " + expectedDegrees);
	}

	[Fact]
	public void StartLoadsSceneOneAndAppliesEverySetting () {
		// Find returns null for an object that is inactive or no longer in the scene, so Boot is
		// gone or hidden after start.
		Assert.Null(GameObject.Find("Boot"));
		Assert.Same(State.gameObject, GameObject.Find("AppState"));
		Assert.Equal("scene_01", State.getLevel());
		Assert.Equal("Ephrims", State.mainCameraSkybox.material.name);
		Assert.Equal("805000", Hex(State.asteroidLight.color));
		// At start, only Flare8 of the ten is active.
		Assert.Equal(new[] { "Flare8" }, Lit());
		Assert.Equal(100, Asteroids());
		Assert.False(State.fpsCamera.enabled);
	}

	[Fact]
	public void SetLevelLoadsTheLevelAgainWithTheSettings () {
		Set("setSkyBox", "galaxy");
		GameObject before = GameObject.Find("Main Camera");
		Set("setLevel", "scene_01");
		Assert.NotSame(before, GameObject.Find("Main Camera"));
		Assert.Same(GameObject.Find("Main Camera").GetComponent<Skybox>(), State.mainCameraSkybox);
		Assert.Equal("Galaxy", State.mainCameraSkybox.material.name);
		Assert.Equal(100, Asteroids());
	}

	[Fact]
	public void SkyboxSetsMaterialTintLightAndFlareAgain () {
		// Flare8 is put out first, so the later check shows that setSkyBox lights the chosen flare
		// again.
		State.flares[7].SetActive(false);
		Set("setSkyBox", "galaxy");
		Assert.Equal(CameraClearFlags.Skybox, State.mainCamera.clearFlags);
		Assert.Equal("Galaxy", State.mainCameraSkybox.material.name);
		Assert.Equal("FFFFFF", Hex(State.mainCameraSkybox.material.GetColor("_Color")));
		Assert.Equal("464646", Hex(State.asteroidLight.color));
		Assert.Equal(new[] { "Flare8" }, Lit());
		Set("setSkyBox", "black");
		Assert.Equal(CameraClearFlags.SolidColor, State.mainCamera.clearFlags);
		Assert.Equal("808080", Hex(State.asteroidLight.color));
		Assert.Equal("black", State.getSkyBox());
	}

	[Fact]
	public void UnknownSkyboxLeavesMaterialAndLightAsTheyWere () {
		Set("setSkyBox", "arothe");
		Assert.Equal("Ephrims", State.mainCameraSkybox.material.name);
		Assert.Equal("805000", Hex(State.asteroidLight.color));
	}

	[Fact]
	public void SpaceColourTintsTheSkyboxOnlyInItsMode () {
		// The colour is stored while the mode is off and applied only once setSpaceColorMode turns
		// the mode on.
		Set("setSpaceColor", "FF0000");
		Assert.Equal("FFFFFF", Hex(State.mainCameraSkybox.material.GetColor("_Color")));
		Set("setSpaceColorMode", "true");
		Assert.Equal("FF0000", Hex(State.mainCameraSkybox.material.GetColor("_Color")));
		Assert.True(State.getSpaceColorMode());
		Assert.Equal("FF0000", State.getSpaceColor());
	}

	[Fact]
	public void SpaceDustSwitchesItsCamera () {
		Set("setSpaceDustMode", "false");
		Assert.False(State.cameraSpacedust.enabled);
		Set("setSpaceDustMode", "true");
		Assert.True(State.cameraSpacedust.enabled);
	}

	[Fact]
	public void FlareIsTheOnlyOneLitPlacedByOrientationAndBrightened () {
		Set("setFlare", "3");
		Assert.Equal(new[] { "Flare3" }, Lit());
		Set("setFlareHorizontalPos", "10");
		Set("setFlareVerticalPos", "20");
		// The same horizontal 10 gives x 250 here in portrait, and x 650 once orient is false and
		// the position is worked out again.
		Assert.Equal("(250.0, -800.0, 5000.0)", State.flares[2].transform.position.ToString());
		State.orient = false;
		Program.Send("AppState", "updateFlarePosition", "");
		Assert.Equal("(650.0, -800.0, 5000.0)", State.flares[2].transform.position.ToString());
		Program.Send("AppState", "UpdateFlareBrightness", "");
		// The last argument is the number of decimal places compared.
		Assert.Equal(0.2f, State.flares[2].GetComponent<ProFlare>().GlobalBrightness, 4);
		Set("setFlare", "0");
		Assert.Empty(Lit());
	}

	[Fact]
	public void FlareTenCanBeChosenAndIsPutOutByAnother () {
		Set("setFlare", "10");
		Assert.Equal(new[] { "Flare10" }, Lit());
		Set("setFlare", "3");
		Assert.Equal(new[] { "Flare3" }, Lit());
	}

	[Fact]
	public void AsteroidQtyReplacesTheAsteroidsWithHundredsInTheField () {
		GameObject[] old = GameObject.FindGameObjectsWithTag("Asteroid");
		Set("setAsteroidQty", "2");
		GameObject[] now = GameObject.FindGameObjectsWithTag("Asteroid");
		Assert.Equal(200, now.Length);
		// An empty Intersect shows that all the old asteroids left the scene, rather than being
		// kept and topped up.
		Assert.Empty(now.Intersect(old));
		Transform holder = GameObject.Find("AsteroidHolder").transform;
		Assert.All(now, a => Assert.Same(holder, a.transform.parent));
		Assert.All(now, a => Assert.InRange((a.transform.position - new Vector3(0, 0, 750)).magnitude, 0, 5200));
	}

	[Fact]
	public void AsteroidTurnsBackAtTheEdgeAndSpinsAtTheRotationSpeed () {
		// rotateYAmount comes from i % 5 on the prefabs, so a positive one is picked: an asteroid
		// that would turn if the speed allowed it.
		GameObject asteroid = GameObject.FindGameObjectsWithTag("Asteroid").First(a => a.GetComponent<RotateXYZ>().rotateYAmount > 0);
		Rigidbody body = asteroid.GetComponent<Rigidbody>();
		// With angularVelocity at zero the physics step turns nothing, so any change in rotation
		// comes from the scripts.
		body.angularVelocity = Vector3.zero;
		// The asteroid is placed far out and moving outward at 50 a second. Within 2.1 s, which is
		// 105 frames, its velocity is expected to be reversed.
		asteroid.transform.position = new Vector3(6000, 0, 0);
		body.velocity = new Vector3(50, 0, 0);
		Set("setAsteroidRotationSpeed", "0");
		string still = asteroid.transform.rotation.eulerAngles.ToString();
		Player.Run(2.1f);
		Assert.Equal(-50, body.velocity.x);
		Assert.Equal(still, asteroid.transform.rotation.eulerAngles.ToString());
		Set("setAsteroidRotationSpeed", "-5");
		// A negative speed must still turn the asteroid within the second that Set plays.
		Assert.NotEqual(still, asteroid.transform.rotation.eulerAngles.ToString());
	}

	[Fact]
	public void AsteroidColourLightsTheAsteroidsOnlyInItsMode () {
		Set("setAsteroidColor", "00FF00");
		Assert.Equal("805000", Hex(State.asteroidLight.color));
		Set("setAsteroidColorMode", "true");
		Assert.Equal("00FF00", Hex(State.asteroidLight.color));
	}

	[Fact]
	public void ClockIsZoomedPlacedAndTurned () {
		Set("setClockZoomAmount", "300");
		Set("setVerticalClockPosition", "10");
		Set("setClockHorizontalRotation", "20");
		Set("setClockVerticalRotation", "30");
		Assert.Equal(300, State.cameraClock.transform.localPosition.z);
		Assert.Equal(-50, State.mainClockGo.transform.localPosition.y);
		Vector3 turned = State.mainClockGo.transform.localEulerAngles;
		Near(20, turned.x);
		Near(30, turned.y);
	}

	[Fact]
	public void ClockCanBeHiddenAndShown () {
		Set("setShowClockMode", "false");
		// Find skips inactive objects, so null here means the clock is hidden or gone.
		Assert.Null(GameObject.Find("MainClock"));
		Set("setShowClockMode", "true");
		Assert.NotNull(GameObject.Find("MainClock"));
	}

	[Fact]
	public void CinemaCameraDriftsInDepthAndSwaysUntilTurnedOff () {
		float deepest = 0;
		// 200 frames are 4 seconds of the cinema drift.
		for ( int i = 0; i < 200; i++ ) {
			Player.Frame();
			deepest = Math.Min(deepest, Parallax.position.z);
		}
		Assert.True(deepest < -50, "deepest " + deepest);
		Set("setCinematicAmplitude", "30");
		Set("setCinemaCameraSpeed", "100");
		// Time.time has already moved on one step after the last Update, so the sway is checked at
		// the time that Update saw.
		Near(Mathf.Sin((Time.time - Player.step) * 0.3f) * 30, Parallax.rotation.eulerAngles.y);

		// Sent without Send, so no frames pass: the setter itself must reset the camera's
		// rotation.
		GameObject.Find("AppState").SendMessage("setCinemaCameraMode", "false");
		Vector3 reset = State.mainCamera.transform.rotation.eulerAngles;
		Near(0, reset.x);
		Near(0, reset.y);
		// 150 frames give Parallax time to settle back near its start.
		Player.Run(3);
		Assert.InRange(Parallax.position.z, -20, 20);
		Near(0, Parallax.rotation.eulerAngles.y);
	}

	[Fact]
	public void CameraBobMovesParallaxOnlyWithAnAmount () {
		Set("setCinemaCameraMode", "false");
		Set("setCameraBobAmount", "0");
		Player.Run(2);
		Assert.InRange(Parallax.position.magnitude, 0, 1);
		Set("setCameraBobAmount", "25");
		float farthest = 0;
		for ( int i = 0; i < 150; i++ ) {
			Player.Frame();
			farthest = Math.Max(farthest, Parallax.position.magnitude);
		}
		Assert.True(farthest > 10, "farthest " + farthest);
	}

	[Fact]
	public void CamerBobBobsItsObjectAndLabelsTheOffset () {
		// The component is added outside any level load, so its Awake runs here and its Start on
		// the next frame.
		CamerBob bob = new GameObject("Bob").AddComponent<CamerBob>();
		bob.bobbing = 2;
		Player.Frame();
		Vector3 offset = bob.transform.position;
		Assert.NotEqual(0, offset.magnitude);
		// GUI.labels is cleared before each frame's OnGUI, so it holds just the two labels from
		// that frame.
		Assert.Equal(new[] { "Bobbing X = " + offset.x, "Bobbing Y = " + offset.y }, GUI.labels);
	}

	[Fact]
	public void TiltOffsetsParallaxAndSmoothLookAtUnlessSensitivityIsZero () {
		SmoothLookAt looker = new GameObject("Looker").AddComponent<SmoothLookAt>();
		looker.target = new GameObject("Ahead").transform;
		looker.target.position = new Vector3(0, 0, 100);
		Parallax parallax = Parallax.GetComponent<Parallax>();
		for ( int i = 0; i < 25; i++ ) {
			// The tilt on x grows by 0.02 a frame, from 0 to 0.48.
			Input.acceleration = new Vector3(0.02f * i, 0, -1);
			Player.Frame();
		}
		Assert.True(parallax.offset.x > 0.5f, "offset " + parallax.offset);
		Assert.InRange(looker.transform.rotation.eulerAngles.y, 0.1f, 5);

		Set("setAccelerometerSensitivity", "0");
		for ( int i = 0; i < 25; i++ ) {
			Input.acceleration = new Vector3(0.02f * i, 0, -1);
			Player.Frame();
		}
		Assert.Equal(Vector3.zero.ToString(), parallax.offset.ToString());
		Near(0, looker.transform.rotation.eulerAngles.y);
	}

	[Fact]
	public void ScrollMovesTheTrackerAndTurnsParallaxAndTouchIsKept () {
		Set("setCinemaCameraMode", "false");
		// Sent to the Tracker object, whose behaviours receive it, rather than to AppState.
		Program.Send("Tracker", "SetCamOffset", "1");
		Transform tracker = GameObject.Find("Tracker").transform;
		Assert.Equal(2, tracker.position.x, 1);
		Near(350, Parallax.rotation.eulerAngles.y);
		Program.Send("Tracker", "SendTouchXY", "100,200");
		// y 1720 is Boot's screen height of 1920 minus the 200 sent, while x stays 100.
		Assert.Equal("(100.0, 1720.0, 0.0)", tracker.GetComponent<TouchLook>().pos.ToString());
	}

	[Fact]
	public void FpsModeSwitchesTheFpsCamera () {
		Set("setFPSMode", "true");
		Assert.True(State.fpsCamera.enabled);
		Assert.True(State.getFPS());
	}

	[Fact]
	public void FrameRateAndCinemaAmountsAreStoredForTheGetters () {
		Set("setFrameRate", "60");
		Set("setCinemaHDisAmount", "5");
		Set("setCinemaVDisAmount", "3");
		Assert.Equal(60, State.getFrameRate());
		Assert.Equal(5, State.getCinemaHDisAmount(), 4);
		Assert.Equal(3, State.getCinemaVDisAmount(), 4);
	}

	[Fact]
	public void SlideshowChangesTheSkyboxEveryTenSeconds () {
		Set("checkSkyboxLevel", "");
		Assert.Equal(CameraClearFlags.SolidColor, State.mainCamera.clearFlags);
		// With Set's second before it, this brings the slideshow to 10.5 s, past its first change;
		// the next 10 s reach 20.5 s, past the second.
		Player.Run(9.5f);
		Assert.Equal("galaxy", State.getSkyBox());
		Assert.Equal("Galaxy", State.mainCameraSkybox.material.name);
		Player.Run(10);
		Assert.Equal("black", State.getSkyBox());
	}

	[Fact]
	public void QuitClearsTheInstance () {
		AppState before = State;
		// Quit sends OnApplicationQuit to each behaviour and empties the scene, so AppState is no
		// longer found.
		Player.Quit();
		Assert.Null(GameObject.Find("AppState"));
		Assert.NotSame(before, AppState.Instance);
	}
}
