using UnityEngine;

public class ger_tipo2 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Locks the screen to portrait once, when this object's Start runs.
		Screen.orientation = ScreenOrientation.Portrait;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
