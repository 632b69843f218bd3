/*
 * Shows the object named portrait or the one named landscape once at startup, depending on the
 * screen's proportions.
 */
using UnityEngine;

public class Orientation : MonoBehaviour {

	bool orient;
	float screenWidth,screenHeight;
	GameObject portrait,landscape;

	// Use this for initialization
	void Start () {
		portrait=GameObject.Find("portrait");
		landscape=GameObject.Find("landscape");
		if(screenWidth!=Screen.width || screenHeight==Screen.height){
			screenWidth=Screen.width;
			screenHeight=Screen.height;
			// A square screen counts as portrait; 1080x1920, for example, gives true.
			orient=(screenWidth>screenHeight)?false:true;
			if(orient){
				portrait.renderer.active=true;
				landscape.renderer.active=false;
			}
			else{
				portrait.renderer.active=false;
				landscape.renderer.active=true;
			}
		}
	}

}
