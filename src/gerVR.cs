/*
 * Runs a ten-second countdown in one of two labels, chosen by the "idioma" preference. Each frame
 * it also shows one of two avatars according to "avatar1".
 */
using UnityEngine;
using UnityEngine.UI;


public class gerVR : MonoBehaviour {
	float timeLeft;
	public Text contador;
	public Text contador2;
	public int ava;
	public GameObject te1,te2;
	public GameObject avatar1,avatar2;
	public int idioma;
	// Use this for initialization
	void Start () {
		timeLeft = 10;
		idioma = PlayerPrefs.GetInt ("idioma");
		if (idioma == 1) {
			contador2.gameObject.SetActive(true);
		}
		if (idioma == 2) {
			contador.gameObject.SetActive(true);
		}

	}
	
	// Update is called once per frame
	void Update () {
		ava = PlayerPrefs.GetInt ("avatar1");

		if (ava == 1) {
			avatar1.gameObject.SetActive(true);
			avatar2.gameObject.SetActive(false);
		}
		if (ava == 2) {
			avatar2.gameObject.SetActive(true);
			avatar1.gameObject.SetActive(false);
		}

		// Both labels are written, but only the one activated in Start is visible. The "0" format
		// rounds the value, so 9.6 shows as 10.
		contador.text = timeLeft.ToString("0");
		contador2.text = timeLeft.ToString("0");
		timeLeft -= Time.deltaTime;


		// timeLeft keeps falling below zero after this point, so the labels are hidden again on
		// every later frame.
		if (timeLeft<= 0) {
			contador.gameObject.SetActive(false);
			contador2.gameObject.SetActive(false);
		} 

		// Nothing in this class shows te2 again after it is hidden here.
		if (te1.gameObject.active) {
			te2.gameObject.SetActive(false);
		}
	}
}
