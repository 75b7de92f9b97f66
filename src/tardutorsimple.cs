/*
 * Shows one of five inspector-set strings in a UI Text at scene start, chosen by the integer saved
 * under the "idioma" PlayerPrefs key.
 */
using UnityEngine;
using UnityEngine.UI;  

public class tardutorsimple : MonoBehaviour {
	public string palavra_brasil;
	public string palavra_usa;
	public string palavra_esp;
	public string palavra_chi;
	public string palavra_rus;
	public int idioma;
	public Text palavra;

	// Use this for initialization
	void Start () {
		// Any value outside 1 to 5, such as 0 for an unset key, leaves the label's text unchanged.
		idioma = PlayerPrefs.GetInt ("idioma");  
		if (idioma == 1) {
			palavra.text =palavra_brasil;
		}

		if (idioma == 2) {
			palavra.text =palavra_usa;
		}

		if (idioma == 3) {
			palavra.text =palavra_esp;
		}

		if (idioma == 4) {
			palavra.text =palavra_chi;
		}

		if (idioma == 5) {
			palavra.text =palavra_rus;
		}

	}
	
	// Update is called once per frame
	void Update () {

	}
}
