// Stand-in for the ProFlare lens-flare asset, which is not the app's own: only the brightness
// that AppState sets. Nothing is drawn.
using UnityEngine;

public class ProFlare : MonoBehaviour {
	public float GlobalBrightness = 1f;
}
