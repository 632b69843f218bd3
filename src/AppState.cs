/*
 * Holds every adjustable setting of a clock shown over a space scene with skyboxes, flares and
 * asteroids, and exposes them through a lazily created singleton reached by Instance. Each setting
 * has a getter and a setter that takes a string, parses it, stores it and, for most, pushes it
 * straight onto scene objects: cameras, the skybox material, flare objects, the clock GameObject
 * and the asteroid light. setLevel loads a scene, and StartLevel then replays every stored setting
 * through those setters so the new scene matches the saved state. Some setters call others:
 * setSkyBox re-tints the asteroid light and re-applies the flare, and the flare setters move the
 * active flare.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;

public class AppState : MonoBehaviour {
	/// <summary>
	/// Only the Instance getter assigns this field, and OnApplicationQuit clears it.
	/// </summary>
	private static AppState instance;
	
	/// <summary>
	/// Scene name that StartLevel loads; setLevel overwrites it before loading.
	/// </summary>
	public string activeLevel = "scene_01";
	public Dictionary<string, Vector3> elementPositions;

	public bool orient;
	public bool prevOrient;
	public bool firstTimeIn = true;
	public string skyBox = "ephrims";
	public int flare = 8;
	public int asteroidQty = 1;
	public static bool UseGyroscope = true;
	public int frameRate = 30;
	public int accelerometerSensitivity = 25;
	public int cinemaDepth = 1200;
	public int cinemaCameraSpeed = 35;
	/// <summary>
	/// Stored at one tenth of the value passed to setCinemaHDisAmount, and the getter multiplies by
	/// 10 again, so the default 0.5 reads back as 5.
	/// </summary>
	public float cinemaHDisAmount = .5f;
	public float cinemaVDisAmount = .5f;
	public float cameraBobAmount = 25f;
	public bool pause;
	public string clockColor = "FFFFFF";
	public string spaceColor = "FFFFFF";
	public string asteroidColor = "FFFFFF";
	public bool cinemaCameraMode = true;
	public bool showClockMode = true;
	public bool spaceDustMode = true;
    public bool randomColorMode = true;
	public bool fpsMode = true;
	public bool spaceColorMode;
	public bool asteroidColorMode;
	public float randomColorTime = 2f;
	public bool twentyFourHourMode;
	public int clockZoomAmount;
	/// <summary>
	/// Offsets that updateFlarePosition multiplies by per-axis factors, not world coordinates.
	/// </summary>
	public int flareHorizontalPos = -50;
	public int flareVerticalPos = -50;
	public int verticalClockPosition;
	public int clockHorizontalRotation;
	public int clockVerticalRotation;
	/// <summary>
	/// Passed to mainClockCS.initializeTweens each time StartLevel runs.
	/// </summary>
	public string clockMovement = "T3";
	public int clockMovementZ = 500;
	public int clockMovementY;
	public bool sceneChanged = false;

	public Camera mainCamera;
	public Skybox mainCameraSkybox;
	public Camera cameraSpacedust;
	public Camera cameraClock;
	public Light asteroidLight;

	public GameObject mainClockGo;
	public MainClock mainClockCS;
	public Camera fpsCamera;
	public GameObject colon1, colon2;

	public ParticleSystem[] scenePS;
	public GameObject[] particleSceneGO;
	public ParticleAnimator[] scenePA;

	/// <summary>
	/// The flare setting is 1-based: flare n activates flares[n-1], and flare 0 activates none.
	/// </summary>
	public GameObject[] flares = new GameObject[10];
	public GameObject[] cameraLevels;
	
	public GameObject[] asteroids;

	public SmoothLookAt smoothLookAt;
	public bool slideShowMode;
	private int slideShowInterval = 60;
	public float asteroidOrbitalSpeed = -5f;
	public int amplitude = 10;
	/// <summary>
	/// Recomputed from cinemaCameraSpeed in setCinemaCameraSpeed, so a value set here is replaced
	/// whenever the speed is set.
	/// </summary>
	public float frequency = 0.2f;
	
	/// <summary>
	/// A percentage: UpdateFlareBrightness scales it by 0.01, so 20 gives a brightness of 0.2.
	/// </summary>
	public int flareBrightness = 20;

	public static AppState Instance
	{
		get
		{
			// Builds a new GameObject named "AppState" on first access, or on the first access
			// after OnApplicationQuit cleared the field.
			if (instance == null)
			{
				instance = new GameObject("AppState").AddComponent<AppState>();
			}
			
			return instance;
		}
	}

	public void OnApplicationQuit()
	{
		// Clearing the static makes any later access build a new object instead of returning the
		// destroyed one.
		instance = null;
	}

	/// <summary>
	/// Reloads whatever activeLevel holds, which is "scene_01" unless a level was set earlier.
	/// </summary>
	public void startState () {

		setLevel ( activeLevel );
	}

	public string getLevel () {
		return activeLevel;
	}
	public void setLevel ( string value ) {

		// set active level
		activeLevel = value;

		// start level
		StartCoroutine(StartLevel());

		// StartCoroutine runs StartLevel up to its first yield at once, so the scene load has
		// already been requested when this flag is set.
		sceneChanged = true;
	}

	/// <summary>
	/// The while loop runs exactly once because process is set false at its end. The setters after
	/// the yield dereference mainCamera, mainCameraSkybox, flares, mainClockCS, mainClockGo,
	/// cameraClock, cameraSpacedust, fpsCamera and asteroidLight, so all of these must be assigned
	/// by the time the coroutine resumes.
	/// </summary>
	IEnumerator StartLevel () {

		bool process = true;
		while ( process ) {

			// scene
			Application.LoadLevel(activeLevel);
			// Yielding here suspends until a later frame, so every setting below is applied on a
			// later frame than the load call.
			yield return new WaitForSeconds (0);

			// FPS
			setFPSMode ( "false" );

			// skybox
			setSkyBox ( skyBox.ToString() );
			// Each of these two calls re-tints the skybox, so once both have run the tint reflects
			// the final mode and color pair.
			setSpaceColorMode ( spaceColorMode ? "true" : "false" );
			setSpaceColor ( spaceColor );
			setSpaceDustMode( spaceDustMode ? "true" : "false" );

			// flare
			setFlare ( flare.ToString () );
			updateFlarePosition ();

			// asteroid
			setAsteroidQty ( asteroidQty.ToString() );
			
			// Mode and color both call ChangeAsteroidColor with the current skyBox, so the light
			// ends up matching both.
			setAsteroidColorMode ( asteroidColorMode ? "true" : "false" );
			setAsteroidColor ( asteroidColor );

			// clock
			mainClockCS.initializeTweens(Instance.clockMovement);
			setClockColor ( clockColor );
			setRandomColorTime ( randomColorTime.ToString() );
			setRandomColorMode( randomColorMode ? "true" : "false" );
			setShowClockMode( showClockMode ? "true" : "false" );
			setTwentyFourHourMode ( twentyFourHourMode ? "true" : "false" );
			setClockZoomAmount ( clockZoomAmount.ToString() );
			setVerticalClockPosition ( verticalClockPosition.ToString() );
			setClockHorizontalRotation ( clockHorizontalRotation.ToString() );
			setClockVerticalRotation ( clockVerticalRotation.ToString() );

			// cinema camera
			setCinemaCameraMode ( cinemaCameraMode ? "true" : "false" );

			// setCinemaCameraSpeed also recomputes frequency, so the speed must be replayed for
			// frequency to match it.
			setCinemaDepth ( cinemaDepth.ToString() );
			setCinemaCameraSpeed( cinemaCameraSpeed.ToString() );
			setCameraBobAmount ( cameraBobAmount.ToString() );

			// settings
			setFrameRate( frameRate.ToString() );
			setAccelerometerSensitivity ( accelerometerSensitivity.ToString() );

			process = false;
		}
	}
	
	public int getFrameRate() {
		return frameRate;
	}
	/// <summary>
	/// Only stores the parsed rate and does not apply it anywhere. int.Parse throws on text that is
	/// not a number, as it does in the other numeric setters.
	/// </summary>
	public void setFrameRate( string value ) {

		Debug.Log ( "SET_FRAMERATE = " + value );
		frameRate = int.Parse(value);
	}

	public bool getCinemaCameraMode () {
		return cinemaCameraMode;
	}
	/// <summary>
	/// Only the exact string "true" turns the mode on. Any other value, including "True" or null,
	/// turns it off and snaps the main camera back to identity rotation.
	/// </summary>
	public void setCinemaCameraMode ( string value ) {

		// reset rotation to original
		Debug.Log ( "SET_CINEMA_CAMERA_MODE = " + value );

		if ( value == "true" ) {
			cinemaCameraMode = true;
		}
		else {

			cinemaCameraMode = false;
			mainCamera.transform.rotation = Quaternion.identity;
		}
	}

	public int getCinemaCameraSpeed  () {
		return cinemaCameraSpeed;
	}
	public void setCinemaCameraSpeed ( string value ) {
        Debug.Log("SET_CINEMA_CAMERA_SPEED = " + value);
		cinemaCameraSpeed = int.Parse(value);
        // The result is linear in speed: the default 35 gives 0.002 × 35 + 0.1 = 0.17, 0 gives 0.1
        // and 100 gives 0.3.
        frequency = 0.002f * cinemaCameraSpeed + 0.1f;
	}

	public int getCinematicDepth () {
		return cinemaDepth;
	}
	public void setCinemaDepth ( string value ) {
        Debug.Log("SET_CINEMATIC_DEPTH = " + value);
		cinemaDepth = int.Parse(value);
	}

	public int getCinematicAmplitude () {
		return amplitude;
	}

	public void setCinematicAmplitude ( string value ) {
        Debug.Log("SET_CINEMATIC_AMPLITUDE = " + value);
		amplitude = int.Parse(value);
	}

	public float getCameraBobAmount () {
		return cameraBobAmount;
	}
	public void setCameraBobAmount ( string value ) {
        Debug.Log("SET_CAMERA_BOB_AMOUNT = " + value);
		cameraBobAmount = float.Parse(value);
	}

	public float getCinemaHDisAmount () {
		return cinemaHDisAmount * 10;
	}
	public void setCinemaHDisAmount ( string value ) {

		Debug.Log ( "SET_CINEMA_H_AMOUNT = " + value );
		// The value is stored scaled by 0.1, so "5" is stored as 0.5.
		cinemaHDisAmount = float.Parse(value) * 0.1f;
	}


	public float getCinemaVDisAmount () {
		return cinemaVDisAmount * 10;
	}
	public void setCinemaVDisAmount ( string value ) {
		
		Debug.Log ( "SET_CINEMA_V_AMOUNT = " + value );
		cinemaVDisAmount = float.Parse(value) * 0.1f;
	}

	public int getAsteroidQty () {
		return asteroidQty;
	}
	/// <summary>
	/// A null value keeps the current quantity but still rebuilds the asteroid field.
	/// </summary>
	public void setAsteroidQty ( string value ) {

		// clear asteroids
		Debug.Log ( "SET_ASTEROID = " + value );
		// Looked up by name; every new asteroid is parented under it.
		GameObject asteroidHolder = GameObject.Find ("AsteroidHolder");

		// check value length
		if ( value != null ) {
			asteroidQty = int.Parse ( value );
		}

		// destroy asteroids in the view
		asteroids = GameObject.FindGameObjectsWithTag("Asteroid");
		// The tag search runs before any new asteroid is created, so it collects only the ones
		// already in the scene.
		for (int i = 0; i < asteroids.Length; i++) {
			Destroy(asteroids[i]);
		}
		
		// Each unit of asteroidQty adds one full set of 100 prefabs, aster0 to aster99: a quantity
		// of 2 gives 200 objects, and 0 leaves the field empty.
		for (int j = 0; j < asteroidQty; j++) {

			for ( int i=0; i<100; i++ ) {
				(Instantiate (Resources.Load ("Asteroids/aster" + i), Vector3.zero, Quaternion.identity) as GameObject).transform.parent = asteroidHolder.transform;
			}
		}
	}

	public int getAccelerometerSensitivity () {
		return accelerometerSensitivity;
	}
	public void setAccelerometerSensitivity ( string value ) {
        Debug.Log("SET_ACCELEROMETER_SENS = " + value);
		accelerometerSensitivity = int.Parse(value);
	}

	public float getAsteroidRotationSpeed () {
		return asteroidOrbitalSpeed;
	}
	public void setAsteroidRotationSpeed ( string value ) {

		Debug.Log ( "SET_ASTEROID_ROTATION_SPEED = " + value );
		asteroidOrbitalSpeed = float.Parse(value);
	}

	public string getSkyBox () {
		return skyBox;
	}
	/// <summary>
	/// skyBox is stored whatever the name; a name that matches no case leaves the camera as it was.
	/// </summary>
	public void setSkyBox ( string value ) {

		Debug.Log ( "SET_SKYBOX = " + value );
		skyBox = value;
		
		switch ( skyBox ) {
			
			case "black":
				// SolidColor leaves the current skybox material assigned, but it is not drawn.
				mainCamera.clearFlags = CameraClearFlags.SolidColor;
			break;
			
			case "mono":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Mono/Mono" ) as Material;
				// Of all the cases only "mono" applies the custom space tint; the others tint with
				// FFFFFF.
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( spaceColorMode ? spaceColor : "FFFFFF" ) );
			break;
			
			case "dark":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Dark/Dark" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
			
			case "byzantium":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Byzantium/Byzantium" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
			
			case "cerulean":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Cerulean/Cerulean" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
			
			case "emerald":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Emerald/Emerald" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
			
			case "crimson":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Crimson/Crimson" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
			
			case "cyan":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Cyan/Cyan" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
			
			case "galaxy":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Galaxy/Galaxy" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
			
			case "ephrims":
				mainCamera.clearFlags = CameraClearFlags.Skybox;
				mainCameraSkybox.material = Resources.Load ( "Skyboxes/Ephrims/Ephrims" ) as Material;
				mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( "FFFFFF" ) );
			break;
		}

		// Runs after the material swap, so the previous skybox material is no longer referenced
		// when unused assets are unloaded and collected.
		Resources.UnloadUnusedAssets ();
		System.GC.Collect();

		ChangeAsteroidColor ( skyBox );
		// Re-applies the stored flare index and its position after the skybox change.
		setFlare ( flare.ToString () );
	}

	public int getFlare () {
		return flare;
	}
	/// <summary>
	/// A null value keeps the current flare index.
	/// </summary>
	public void setFlare ( string value ) {
        Debug.Log("SET_FLARE = " + value);

		if ( value != null ) {
			flare = int.Parse(value);
		}

		// Walks indices 1 to flares.Length and activates only the one equal to flare; for example,
		// flare 8 activates flares[7], and flare 0 leaves every flare inactive.
		for ( int i=1; i<=flares.Length; i++ ) {
			flares[i-1].SetActive ( flare == i ? true : false );
		}

		updateFlarePosition ();
	}

	public int getFlareHorizontalPos () {
		return flareHorizontalPos;
	}
	public void setFlareHorizontalPos ( string value ) {
        Debug.Log("SET_FLARE_HORIZONTAL = " + value);
		flareHorizontalPos = int.Parse(value);
		updateFlarePosition ();
	}

	public int getFlareVerticalPos () {
		return flareVerticalPos;
	}
	public void setFlareVerticalPos ( string value ) {
        Debug.Log("SET_FLARE_VERTICAL = " + value);
		flareVerticalPos = int.Parse(value);
		updateFlarePosition ();
	}

	public string getClockColor () {
		return clockColor;
	}
	public void setClockColor ( string value ) {

		Debug.Log ( "SET_CLOCK_COLOR = " + value );
		clockColor = value;
	}

	public bool getSpaceColorMode () {
		return spaceColorMode;
	}
	public void setSpaceColorMode ( string value ) {

		Debug.Log ( "SET_SKYBOX_COLOR_MODE = " + value );
		// Re-tints whatever material is on the skybox now, whichever skybox name is stored.
		spaceColorMode = value == "true" ? true : false;

		// update skybox
		mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( spaceColorMode ? spaceColor : "FFFFFF" ) );
	}

	public string getSpaceColor () {
		return spaceColor;
	}
	public void setSpaceColor ( string value ) {

		Debug.Log ( "SET_SPACE_COLOR = " + value );
		spaceColor = value;

		// update skybox
		mainCameraSkybox.material.SetColor("_Color", Utils.HexToColor ( spaceColorMode ? spaceColor : "FFFFFF" ) );
	}

	public bool getAsteroidColorMode () {
		return asteroidColorMode;
	}
	/// <summary>
	/// Only the exact string "true" turns the mode on; the asteroid light is then recomputed for
	/// the current skybox.
	/// </summary>
	public void setAsteroidColorMode ( string value ) {

		Debug.Log ( "SET_ASTEROID_COLOR_MODE = " + value );
		
		if ( value == "true" ) {
			asteroidColorMode = true;
		}
		else {
			asteroidColorMode = false;
		}

		ChangeAsteroidColor ( skyBox );
	}

	public string getAsteroidColor () {
		return asteroidColor;
	}
	public void setAsteroidColor ( string value ) {

		Debug.Log ( "SET_ASTEROID_COLOR = " + value );
		asteroidColor = value;

		ChangeAsteroidColor ( skyBox );
	}
	
	public int getVerticalClockPosition () {
		return verticalClockPosition;
	}
	public void setVerticalClockPosition ( string value ) {

		Debug.Log ( "SET_VERTICAL_CLOCK_POSITION = " + value );
		verticalClockPosition = int.Parse(value);

        // Resets the main camera's rotation before the clock is moved.
        mainCamera.transform.rotation = Quaternion.identity;
		
        // The vertical position is negated and scaled by 5 when orient is true and by 4.5
        // otherwise. For example, a value of 10 with orient false gives y = -45.
        mainClockGo.transform.localPosition = new Vector3(mainClockGo.transform.localPosition.x, (instance.orient ? 5f : 4.5f) * -verticalClockPosition, mainClockGo.transform.localPosition.z);
	}

	public int getClockZoomAmount () {
		return clockZoomAmount;
	}

	public void setClockZoomAmount ( string value ) {
        Debug.Log("SET_CLOCK_ZOOM_AMOUNT = " + value);
		// The zoom amount is used directly as the clock camera's local z, keeping its x and y.
		clockZoomAmount = int.Parse(value);

		// update position
		cameraClock.transform.localPosition = new Vector3 (cameraClock.transform.localPosition.x, cameraClock.transform.localPosition.y, clockZoomAmount);
	}

	public int getClockHorizontalRotation () {
		return clockHorizontalRotation;
	}
	public void setClockHorizontalRotation ( string value ) {

		Debug.Log ( "SET_HORIZONTAL_ROTATION = " + value );
		clockHorizontalRotation = int.Parse(value);
		
		// The rotation is rebuilt from both stored angles, so setting one angle keeps the other.
		mainClockGo.transform.localRotation = Quaternion.Euler(clockHorizontalRotation, clockVerticalRotation, 0);
	}

	public int getClockVerticalRotation () {
		return clockVerticalRotation;
	}
	public void setClockVerticalRotation ( string value ) {

		Debug.Log ( "SET_VERTICAL_ROTATION = " + value );
		clockVerticalRotation = int.Parse(value);
		
		mainClockGo.transform.localRotation = Quaternion.Euler(clockHorizontalRotation, clockVerticalRotation, 0);
	}

	public bool getRandomColorMode () {
		return randomColorMode;
	}

	/// <summary>
	/// Only stores the flag; nothing here acts on it.
	/// </summary>
	public void setRandomColorMode ( string value ) {

		Debug.Log ( "SET_RANDOM_COLOR_MODE = " + value );
		
		if ( value == "true" ) {
			randomColorMode = true;
		}
		else {
			randomColorMode = false;
		}
	}

	public float getRandomColorTime () {
		return randomColorTime;
	}

	public void setRandomColorTime ( string value ) {

		Debug.Log ( "SET_RANDOM_COLOR_TIME = " + value );
		randomColorTime = float.Parse(value);
	}

	public bool getTwentyFourHourMode () {
		return twentyFourHourMode;
	}

	public void setTwentyFourHourMode ( string value ) {

		Debug.Log ( "SET_24HR = " + value );
		
		if ( value == "true" ) {
			twentyFourHourMode = true;
		}
		else {
			twentyFourHourMode = false;
		}
	}

	public bool getShowClockMode () {
		return showClockMode;
	}
	public void setShowClockMode ( string value ) {

		Debug.Log ( "SET_SHOW_CLOCK_MODE = " + value );

		if ( value == "true" ) {
			showClockMode = true;
		}
		else {
			showClockMode = false;
		}

		// The stored flag sets the clock GameObject's active state.
		mainClockGo.SetActive ( showClockMode );
	}

	public bool getSpaceDustMode () {
		return spaceDustMode;
	}
	public void setSpaceDustMode ( string value ) {

		Debug.Log ( "SET_SPACEDUST = " + value );

		if ( value == "true" ) {
			spaceDustMode = true;
		}
		else {
			spaceDustMode = false;
		}

		// Enables or disables the Camera on the same GameObject as cameraSpacedust.
		cameraSpacedust.camera.enabled = spaceDustMode;
	}

	public void updateFlarePosition () {
		Debug.Log ( "UPDATE_FLARE_POSITION" );

		// A flare value of 0 means no flare is active, so nothing is positioned.
		if ( flare != 0 ) {

			// set position
			if ( orient == true ) {
				// With orient true the horizontal factor is 25. The default offsets of -50 and -50
				// give (-1250, 2000, 5000).
				flares[flare - 1].transform.position = new Vector3 ( 25 * flareHorizontalPos, -40 * flareVerticalPos, 5000 );
			}
			else {
				// With orient false the horizontal factor is 65. The default offsets give (-3250,
				// 2000, 5000).
				flares[flare - 1].transform.position = new Vector3 ( 65 * flareHorizontalPos, -40 * flareVerticalPos, 5000 );
			}
		}
	}

	public void UpdateFlareBrightness () {
		Debug.Log ( "UPDATE_FLARE_BRIGHTNESS" );

		if ( flare != 0 ) {
			// The percentage is scaled to 0..1, so 20 gives 0.2 on the active flare only.
			flares[flare - 1].GetComponent<ProFlare>().GlobalBrightness = flareBrightness * 0.01f;
		}
	}
	
	public bool getFPS () {
		return fpsMode;
	}
	/// <summary>
	/// StartLevel always passes "false", so this camera starts disabled after every level load.
	/// </summary>
	public void setFPSMode ( string value ) {
        Debug.Log("SET_FPS_CAMERA = " + value);

		if ( value == "true" ) {
			fpsMode = true;
		}
		else {
			fpsMode = false;
		}

		// cameras
		fpsCamera.enabled = fpsMode;
	}

	public void checkSkyboxLevel () {
		StartCoroutine(SkyboxSlideShow ());
	}
	/// <summary>
	/// Steps through 11 skyboxes, 10 seconds each, for about 110 seconds in total. It runs once and
	/// then ends.
	/// </summary>
	IEnumerator SkyboxSlideShow () {

		bool process = true;
		while ( process ) {

			// black
			setSkyBox ( "black" ); yield return new WaitForSeconds (10);
			
			// galaxy
			setSkyBox ( "galaxy" ); yield return new WaitForSeconds (10);
			
			// black
			setSkyBox ( "black" ); yield return new WaitForSeconds (10);

			setSkyBox ( "byzantium" ); yield return new WaitForSeconds (10);
			setSkyBox ( "cerulean" ); yield return new WaitForSeconds (10);
			setSkyBox ( "dark" ); yield return new WaitForSeconds (10);
			setSkyBox ( "emerald" ); yield return new WaitForSeconds (10);
			setSkyBox ( "arothe" ); yield return new WaitForSeconds (10);
			setSkyBox ( "phipa" ); yield return new WaitForSeconds (10);
			setSkyBox ( "ryrak" ); yield return new WaitForSeconds (10);
			setSkyBox ( "mono" ); yield return new WaitForSeconds (10);

			process = false;
		}
	}

	/// <summary>
	/// Sets the asteroid light per skybox: the custom asteroidColor is used when asteroidColorMode
	/// is on, and a fixed color for that skybox otherwise.
	/// </summary>
	void ChangeAsteroidColor ( string skybox ) {
		switch ( skybox ) {
			
			case "black":
				// "black" always uses its fixed color and ignores asteroidColorMode.
				asteroidLight.color =  Utils.HexToColor ( "808080" );
			break;

			case "mono":
			asteroidLight.color =  Utils.HexToColor ( asteroidColorMode ? asteroidColor : "808080" );
			break;
			
			case "dark":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "5A45AF" );
			break;
			
			case "byzantium":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "6B1893" );
			break;
			
			case "cerulean":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "1717FF" );
			break;
			
			case "emerald":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "2C722C" );
			break;
			
			case "crimson":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "FF1717" );
			break;
			
			case "cyan":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "23DFDF" );
			break;
			
			case "galaxy":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "464646" );
			break;
			
			case "ephrims":
				asteroidLight.color = Utils.HexToColor ( asteroidColorMode ? asteroidColor : "805000" );
			break;
		}
	}
}
