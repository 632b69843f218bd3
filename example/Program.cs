/*
 * Boot has to run first. It fills the stub player's assets and levels, adds App and plays one
 * second, after which the tests expect scene_01 to be loaded with an AppState object in it. Main
 * follows each message with another second of frames, so Update and coroutines act on it before
 * the next message is sent. Print only reads AppState's fields and the scene.
 */
using System;
using UnityEngine;

/// <summary>
/// Does the host's part, as Unity and the phone would: registers blank skybox materials, the
/// asteroid prefabs and scene_01, boots App, sends the messages given as arguments (object,
/// method, value) with a second of frames after each, and prints what the scene shows.
/// </summary>
public static class Program {
	/// <summary>
	/// Each name becomes the asset path Skyboxes/Name/Name and the material's name, which is the
	/// name Print and the tests read back, such as Ephrims or Galaxy.
	/// </summary>
	static readonly string[] skyboxes = { "Mono", "Dark", "Byzantium", "Cerulean", "Emerald", "Crimson", "Cyan", "Galaxy", "Ephrims" };

	public static void Main ( string[] args ) {
		Boot();
		// Arguments are read three to a message, and a trailing one or two are dropped: five
		// arguments send one message and ignore the last two.
		for ( int i = 0; i + 2 < args.Length; i += 3 ) {
			Send(args[i], args[i + 1], args[i + 2]);
		}
		Print();
	}

	// As the phone's UnitySendMessage does, then a second of frames.
	public static void Send ( string objectName, string method, string value ) {
		GameObject target = GameObject.Find(objectName);
		// GameObject.Find sees only active objects in the scene, so a message to a hidden object
		// is skipped here; MainClock after setShowClockMode false is one such case.
		if ( target == null ) {
			Console.WriteLine("no object " + objectName + " in the scene: skipped");
			return;
		}
		target.SendMessage(method, value);
		// One second is 50 frames of the 0.02 s step.
		Player.Run(1);
	}

	public static void Boot () {
		// The screen is portrait, since width is not greater than height, so Main.Awake sets
		// orient to true.
		Screen.width = 1080;
		Screen.height = 1920;
		foreach ( string name in skyboxes ) {
			Player.AddAsset("Skyboxes/" + name + "/" + name, new Material { name = name });
		}
		// No level is being built yet, so each behaviour's Awake runs as it is added. AddAsset
		// then takes the prefab out of the scene, so it neither updates nor counts as an Asteroid.
		// Spins come from i: aster12 gets 5, 2 and 0, and aster0 gets none.
		for ( int i = 0; i < 100; i++ ) {
			GameObject aster = new GameObject("aster" + i) { tag = "Asteroid" };
			aster.AddComponent<Rigidbody>();
			aster.AddComponent<Asteroid>();
			RotateXYZ spin = aster.AddComponent<RotateXYZ>();
			spin.rotateXAmount = i % 7;
			spin.rotateYAmount = i % 5;
			spin.rotateZAmount = i % 3;
			Player.AddAsset("Asteroids/aster" + i, aster);
		}
		// The level is only registered here. The builder runs inside LoadLevel, which holds back
		// every Awake until the whole scene exists, so Main.Awake can find the cameras, light,
		// clock and flares by name.
		Player.AddLevel("scene_01", BuildScene);
		new GameObject("Boot").AddComponent<App>();
		Player.Run(1);
	}

	static void BuildScene () {
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<Skybox>();
		mainCamera.AddComponent<Main>();
		// Setting parent keeps the camera's world place, and from then on the camera follows
		// Parallax.
		mainCamera.transform.parent = new GameObject("Parallax").AddComponent<Parallax>().transform;
		new GameObject("Tracker").AddComponent<TouchLook>();
		new GameObject("AsteroidHolder");
		foreach ( string name in new[] { "Camera Spacedust", "Camera Clock", "Camera FPS" } ) {
			new GameObject(name).AddComponent<Camera>();
		}
		new GameObject("Asteroid Light").AddComponent<Light>();
		GameObject clock = new GameObject("MainClock");
		clock.AddComponent<TextMesh>();
		clock.AddComponent<MainClock>();
		// Main.Awake puts FlareN at flares[N - 1].
		for ( int i = 1; i <= 10; i++ ) {
			new GameObject("Flare" + i).AddComponent<ProFlare>();
		}
	}

	static void Print () {
		AppState state = AppState.Instance;
		Material sky = state.mainCameraSkybox.material;
		Console.WriteLine("skybox: " + state.mainCamera.clearFlags + ", " + sky.name + ", " + Utils.ColorToHex(sky.GetColor("_Color")));
		Console.WriteLine("asteroid light: " + Utils.ColorToHex(state.asteroidLight.color));
		// This is the first active flare in array order, or null when none is lit.
		GameObject flare = Array.Find(state.flares, f => f.activeSelf);
		Console.WriteLine("flare: " + (flare == null ? "none" : flare.name + " at " + flare.transform.position));
		Console.WriteLine("asteroids: " + GameObject.FindGameObjectsWithTag("Asteroid").Length);
		Transform clock = state.mainClockGo.transform;
		TextMesh face = clock.GetComponent<TextMesh>();
		Console.WriteLine("clock: " + (state.mainClockGo.activeSelf ? "shown" : "hidden") + ", " + face.text + ", " + Utils.ColorToHex(face.color) + ", at " + clock.localPosition + ", turned " + clock.localEulerAngles);
		Console.WriteLine("clock camera z: " + state.cameraClock.transform.localPosition.z);
		Transform parallax = GameObject.Find("Parallax").transform;
		Console.WriteLine("parallax: at " + parallax.position + ", turned " + parallax.rotation.eulerAngles);
		Console.WriteLine("dust camera: " + (state.cameraSpacedust.enabled ? "on" : "off") + ", FPS camera: " + (state.fpsCamera.enabled ? "on" : "off"));
	}
}
