using UnityEngine;
using UnityEngine.UI;
using Framework.Managers;
using Framework.Models;
using Framework.Configs;

public class App : MonoBehaviour {
	void Start () {
		startApplication();
	}

	void startApplication () {
		DontDestroyOnLoad(AppState.Instance);

		AppState.Instance.startState();
	}
}
