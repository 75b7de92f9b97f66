using UnityEngine;

public class SAIR1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	public void saisai(){
		// Replaces the current scene; "backend" must be in build settings.
		Application.LoadLevel("backend");
	}
	// Update is called once per frame
	void Update () {
	
	}
}
