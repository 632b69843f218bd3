/*
 * Each test puts one script component on a fresh GameObject, drives the engine with Player.Frame
 * for a single frame or Player.Run for a span of seconds, then checks the transform, text, colour,
 * mesh, material or log output it leaves behind. Clock settings are changed through
 * AppState.Instance setters that take strings. Colours are compared as hex strings through Hex.
 * After every test, the Engine base quits the player and clears touch and acceleration input.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The components that a scene places on its objects, and the clock face, each on a GameObject
/// run frame by frame.
/// </summary>
public class ComponentTests : Engine {
	/// <summary>
	/// Builds the clock object and returns its TextMesh, whose text and color the tests read. The
	/// MainClock component is reached later through GetComponent.
	/// </summary>
	static TextMesh Clock () {
		GameObject go = new GameObject("MainClock");
		TextMesh text = go.AddComponent<TextMesh>();
		go.AddComponent<MainClock>();
		return text;
	}

	/// <summary>
	/// Formats the time both before and after the frame and accepts either string, so the check
	/// still passes if a minute boundary falls during the frame.
	/// </summary>
	static void ShowsNow ( TextMesh clock, string format ) {
		string before = DateTime.Now.ToString(format, CultureInfo.InvariantCulture);
		Player.Frame();
		Assert.Contains(clock.text, new[] { before, DateTime.Now.ToString(format, CultureInfo.InvariantCulture) });
	}

	[Fact]
	public void ClockShowsTheTimeInTwentyFourOrTwelveHours () {
		TextMesh clock = Clock();
		// The mode setters take the strings "true" and "false", not booleans.
		AppState.Instance.setTwentyFourHourMode("true");
		ShowsNow(clock, "HH:mm");
		AppState.Instance.setTwentyFourHourMode("false");
		ShowsNow(clock, "h:mm");
	}

	[Fact]
	public void ClockTakesTheSetColourOrANewRandomOneEachInterval () {
		TextMesh clock = Clock();
		AppState.Instance.setRandomColorMode("false");
		AppState.Instance.setClockColor("FF8000");
		Player.Frame();
		Assert.Equal("FF8000", Hex(clock.color));

		AppState.Instance.setRandomColorMode("true");
		AppState.Instance.setRandomColorTime("2");
		Player.Frame();
		string first = Hex(clock.color);
		// 1.9 seconds is still inside the 2-second interval, so the colour must not have changed
		// yet.
		Player.Run(1.9f);
		Assert.Equal(first, Hex(clock.color));
		HashSet<string> shown = new HashSet<string>();
		// Random picks can repeat, so five intervals only need to show more than one distinct
		// colour.
		for ( int i = 0; i < 5; i++ ) {
			Player.Run(2);
			shown.Add(Hex(clock.color));
		}
		Assert.True(shown.Count > 1);
	}

	[Fact]
	public void ClockGlidesInAlongZAloneAndStaysWithoutSeconds () {
		TextMesh clock = Clock();
		Transform place = clock.transform;
		place.localPosition = new Vector3(0, -50, 750);
		MainClock face = clock.GetComponent<MainClock>();
		// With "T3", the clock is pushed 500 units further along z at once and then glides back.
		// At 1.5 s it is near 1000, and by 3.5 s it is back at 750, with x and y untouched.
		face.initializeTweens("T3");
		Assert.Equal("(0.0, -50.0, 1250.0)", place.localPosition.ToString());
		Player.Run(1.5f);
		Assert.InRange(place.localPosition.z, 990, 1010);
		Player.Run(2);
		Assert.Equal("(0.0, -50.0, 750.0)", place.localPosition.ToString());
		// With "T", no glide is set up, so the position stays where it is.
		face.initializeTweens("T");
		Player.Frame();
		Assert.Equal("(0.0, -50.0, 750.0)", place.localPosition.ToString());
	}

	[Fact]
	public void SwipeTurnsWithTheFirstTouchWhileItMoves () {
		Transform swiped = new GameObject("Swiped").AddComponent<SmoothLookAtSwipe>().transform;
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, deltaPosition = new Vector2(10, 5) } };
		Player.Frame();
		// A Began touch alone does not turn the object.
		Assert.Equal("(0.0, 0.0, 0.0)", swiped.localEulerAngles.ToString());
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, 5) } };
		Player.Frame();
		// 10 × 10 × 0.02 = 2 degrees of yaw and 1 of pitch, both reversed
		Assert.Equal(359, swiped.localEulerAngles.x, 3);
		// Euler angles read back in 0 to 360, so a turn of -2 degrees shows as 358.
		Assert.Equal(358, swiped.localEulerAngles.y, 3);
	}

	[Theory]
	[InlineData(1080, 1920, true)]
	[InlineData(1920, 1080, false)]
	public void OrientationShowsOnlyTheViewForTheScreen ( int width, int height, bool portraitShown ) {
		// The screen size is set before Orientation is added so that its first frame sees it. A
		// taller screen counts as portrait.
		Screen.width = width;
		Screen.height = height;
		GameObject portrait = new GameObject("portrait"), landscape = new GameObject("landscape");
		portrait.AddComponent<Renderer>();
		landscape.AddComponent<Renderer>();
		new GameObject("Orientation").AddComponent<Orientation>();
		Player.Frame();
		Assert.Equal(portraitShown, portrait.activeSelf);
		Assert.Equal(!portraitShown, landscape.activeSelf);
	}

	[Fact]
	public void CamOrientationFovAnimatesToLandscapeAndRestores () {
		Screen.width = 1080;
		Screen.height = 1920;
		GameObject go = new GameObject("Camera");
		Camera camera = go.AddComponent<Camera>();
		CamOrientationFOV fov = go.AddComponent<CamOrientationFOV>();
		fov.AnimateTowards(true, 1);
		Player.Run(0.5f);
		// Halfway through the one-second animation, the field of view has left its starting value
		// of 60 but has not reached the target.
		Assert.InRange(camera.fieldOfView, 61, fov.ToLandscapeFOV - 1);
		// 0.5 + 0.6 = 1.1 s, which is past the 1-second duration.
		Player.Run(0.6f);
		Assert.Equal(fov.ToLandscapeFOV, camera.fieldOfView, 3);
		fov.AnimationComplete();
		Assert.Equal(60, camera.fieldOfView);
	}

	[Fact]
	public void ReverseNormalsTurnsTheMeshInsideOut () {
		GameObject go = new GameObject("Dome");
		Mesh mesh = new Mesh { normals = new[] { new Vector3(0, 0, 1), new Vector3(1, 0, 0) } };
		mesh.SetTriangles(new[] { 0, 1, 2, 3, 4, 5 }, 0);
		go.AddComponent<MeshFilter>().mesh = mesh;
		go.AddComponent<ReverseNormals>();
		Player.Frame();
		// Each normal is negated, which is why the zero components print as -0.0.
		Assert.Equal("(-0.0, -0.0, -1.0) (-1.0, -0.0, -0.0)", string.Join(" ", mesh.normals));
		// The first two indices of each triangle swap, which reverses the winding.
		Assert.Equal(new[] { 1, 0, 2, 4, 3, 5 }, mesh.GetTriangles(0));
	}

	[Fact]
	public void ScrollBehaviourScrollsTheTextureAndKeepsCountingWhileHidden () {
		GameObject go = new GameObject("Dust");
		Material material = new Material();
		Renderer shown = go.AddComponent<Renderer>();
		shown.materials = new[] { material };
		go.AddComponent<ScrollBehaviour>();
		Player.Run(1);
		Assert.Equal(1, material.GetTextureOffset("_MainTex").x, 3);
		// While the renderer is disabled, the offset is not written, but elapsed time still
		// accumulates.
		shown.enabled = false;
		Player.Run(1);
		Assert.Equal(1, material.GetTextureOffset("_MainTex").x, 3);
		shown.enabled = true;
		Player.Frame();
		// 2.02 is the 2 seconds already run plus the one extra frame, so the offset follows total
		// time rather than only the time spent shown.
		Assert.Equal(2.02, material.GetTextureOffset("_MainTex").x, 3);
	}

	[Fact]
	public void RotateTurnsDownwardOnceSet () {
		Rotate rotate = new GameObject("Ship").AddComponent<Rotate>();
		Player.Run(1);
		Assert.Equal(0, rotate.transform.localEulerAngles.y, 3);
		rotate.SetRotation(true);
		Player.Run(1);
		// After one second, y reads 350, a turn of -10 degrees wrapped into 0 to 360.
		Assert.Equal(350, rotate.transform.localEulerAngles.y, 1);
	}

	[Fact]
	public void DestroyRemovesItsObjectSevenSecondsAfterStart () {
		new GameObject("Shot").AddComponent<destroy>();
		// At 6.9 s the object still exists, and at 7.1 s it is gone.
		Player.Run(6.9f);
		Assert.NotNull(GameObject.Find("Shot"));
		Player.Run(0.2f);
		Assert.Null(GameObject.Find("Shot"));
	}

	[Fact]
	public void ColliderDetectionLogsAsteroidsAlone () {
		GameObject sphere = new GameObject("Sphere");
		sphere.AddComponent<AsteroidColliderDetection>();
		Collider ship = new GameObject("Ship").AddComponent<Collider>();
		Collider rock = new GameObject("Rock") { tag = "Asteroid" }.AddComponent<Collider>();
		// A collider without the Asteroid tag produces no output at all.
		Assert.Equal("", Logged(() => sphere.SendMessage("OnTriggerEnter", ship)));
		Assert.Contains("collided with Sphere!", Logged(() => sphere.SendMessage("OnTriggerEnter", rock)));
	}

	[Fact]
	public void HexAndColourConvertBothWays () {
		Color color = Utils.HexToColor("FF8000");
		// 0x80 is 128, so green is 128/255, and alpha defaults to 1.
		Assert.Equal(new[] { 1f, 128 / 255f, 0f, 1f }, new[] { color.r, color.g, color.b, color.a });
		Assert.Equal("FF8000", Utils.ColorToHex(color));
	}

	[Fact]
	public void ColourMakersGiveListedOrSaturatedColours () {
		// The makers are random, so each one is sampled 50 times.
		for ( int i = 0; i < 50; i++ ) {
			Assert.Contains(Hex(Utils.RandomColor1()), Utils.colors);
			Color color = Utils.RandomColor2();
			float[] rgb = { color.r, color.g, color.b };
			Assert.True(new[] { "FFFFFF", "404040" }.Contains(Hex(color)) || rgb.Contains(1f) && rgb.Contains(0f), Hex(color));
			string any = Hex(Utils.RandomColor());
			Assert.True(Utils.colors.Contains(any) || any.Contains("FF") && any.Contains("00") || any == "404040", any);
		}
		// RainbowColor is called once per listed colour. The result must be a contiguous run of
		// the list, doubled to allow wrap-around, so it cycles through the list in order from some
		// starting point.
		string[] rainbow = Utils.colors.Select(_ => Hex(Utils.RainbowColor())).ToArray();
		Assert.Contains(string.Join(",", rainbow), string.Join(",", Utils.colors.Concat(Utils.colors)));
	}
}
