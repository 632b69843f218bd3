using UnityEngine;
using System;
using System.Globalization;

/// <summary>
/// On "MainClock": shows the time on its TextMesh in the colour that AppState holds, and glides
/// the clock in along z when its tweens are initialized.
/// </summary>
public class MainClock : MonoBehaviour {
	private TextMesh textMesh;
	private float nextColorTime;
	private float tweenStart;
	private float tweenTime;
	private float placeZ;

	void Awake () {
		textMesh = GetComponent<TextMesh>();
	}

	void Update () {
		AppState state = AppState.Instance;
		textMesh.text = DateTime.Now.ToString ( state.twentyFourHourMode ? "HH:mm" : "h:mm", CultureInfo.InvariantCulture );

		if ( state.randomColorMode ) {
			if ( Time.time >= nextColorTime ) {
				textMesh.color = Utils.RandomColor ();
				nextColorTime = Time.time + state.randomColorTime;
			}
		}
		else {
			textMesh.color = Utils.HexToColor ( state.clockColor );
		}

		if ( tweenTime > 0 ) {
			float done = Mathf.Clamp01 ( ( Time.time - tweenStart ) / tweenTime );
			SetZ ( placeZ + state.clockMovementZ * ( 1 - done ) );
			if ( done == 1 ) {
				tweenTime = 0;
			}
		}
	}

	// "T3": from clockMovementZ behind its place to its place in 3 seconds. Only z moves, as
	// setVerticalClockPosition sets y.
	public void initializeTweens ( string movement ) {
		float.TryParse ( movement.TrimStart ( 'T' ), NumberStyles.Float, CultureInfo.InvariantCulture, out tweenTime );
		if ( tweenTime > 0 ) {
			placeZ = transform.localPosition.z;
			tweenStart = Time.time;
			SetZ ( placeZ + AppState.Instance.clockMovementZ );
		}
	}

	void SetZ ( float z ) {
		transform.localPosition = new Vector3 ( transform.localPosition.x, transform.localPosition.y, z );
	}
}
