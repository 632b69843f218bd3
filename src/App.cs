/*
 * On start, keeps the shared AppState alive across scene loads and starts its saved level.
 */
using UnityEngine;
using UnityEngine.UI;

public class App : MonoBehaviour {
	void Start () {
		startApplication();
	}

	void startApplication () {
		DontDestroyOnLoad(AppState.Instance);

		AppState.Instance.startState();
	}
}
