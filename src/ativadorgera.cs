using UnityEngine;


public class ativadorgera : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Enables spawn_monster on this same object while a collider tagged "radius" stays, and disables
	/// it when that collider leaves.
	/// </summary>
	void OnTriggerStay(Collider other) {
		if (other.tag == "radius") {
			GetComponent<spawn_monster>().enabled = true;
		}
		
		
		
	}
	void OnTriggerExit(Collider other){
		if(other.tag=="radius"){
			GetComponent<spawn_monster>().enabled = false;
		}
		
	}
	// Update is called once per frame
	void Update () {
		
	}
}
