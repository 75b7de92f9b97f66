using UnityEngine;

public class animando1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	public Animation hero1;
	// Update is called once per frame
	void Update () {
		// Plays "run" on hero1 every frame; this script keeps no other state.
		hero1.GetComponent<Animation> ().Play ("run");

	}
}
