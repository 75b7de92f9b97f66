/*
 * Makes a monster alternate between its attack and idle clips, 6 seconds and then 2 seconds apart,
 * through two coroutines that restart each other. It destroys the monster after 180 seconds.
 * capture is 2 only while a collider tagged usuario stays in its trigger, and a click then loads
 * the capture scene and stores valormonstro.
 */
using UnityEngine;
using System.Collections;

public class ger_mumy : MonoBehaviour {

	public Animation monster;

	public GameObject TargetObj;

	public int capture;
	public int valormonstro;

	// Use this for initialization
	void Start () {
		StartCoroutine (mon1 ());
		StartCoroutine (dead ());
		capture = 1;

		TargetObj=GameObject.FindWithTag("Player");
	}
	
	IEnumerator mon1(){
		yield return new WaitForSeconds (6f);
		monster.GetComponent<Animation> ().Play ("mummy_attack_repeatedly");
		StartCoroutine (mon2 ());
	}


	IEnumerator mon2(){
		yield return new WaitForSeconds (2f);
		monster.GetComponent<Animation> ().Play ("mummy_idle1");
		StartCoroutine (mon1 ());
		
	}

	IEnumerator dead(){
		yield return new WaitForSeconds (180f);
		Destroy (gameObject);
	}


	void OnMouseDown(){
		if (capture == 2) {
			Application.LoadLevel("capture");
			PlayerPrefs.SetInt("valormonstro", valormonstro);
		}
	}

	void OnTriggerStay(Collider other){
		if ( other.tag == "usuario") {
			capture = 2;
			
		} else {
			capture = 1;
		}
	}

	void OnTriggerExit(Collider other){
		if (other.tag == "usuario") {
			capture = 1;
		}
	}

	// Update is called once per frame
	void Update () {
		transform.LookAt (TargetObj.transform);
		// Only the yaw from LookAt is kept, so the model turns toward the Player-tagged object
		// without tilting.
		transform.rotation=Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
	}
}
