using UnityEngine;

public class ger_tipo : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Locks the screen to landscape once, when this object's Start runs.
		Screen.orientation = ScreenOrientation.Landscape;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
