using UnityEngine;


public class ativadorgera : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Enables spawn_monster on this same object when a collider tagged "radius" is involved.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (other.tag == "radius") {
			GetComponent<spawn_monster>().enabled = true;
		}
		
		
		
	}
	void OnTriggerExit(Collider other){
		if(other.tag=="radius"){
			GetComponent<spawn_monster>().enabled = true;
		}
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}
