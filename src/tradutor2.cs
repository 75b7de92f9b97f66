/*
 * At scene start, activates one of five inspector-assigned GameObjects, picked by the integer
 * saved under the "idioma" PlayerPrefs key, 1 through 5.
 */
using UnityEngine;
using UnityEngine.UI;  

public class tradutor2 : MonoBehaviour {
	public GameObject palavra_brasil;
	public GameObject palavra_usa;
	public GameObject palavra_ESP;
	public GameObject palavra_chi;
	public GameObject palavra_rus;
	public int idioma;
	public Text palavra;

	// Use this for initialization
	void Start () {
		// Any other value, such as 0 for an unset key, activates none, and this script never
		// deactivates any of them.
		idioma = PlayerPrefs.GetInt ("idioma");  
		if (idioma == 1) {
			palavra_brasil.gameObject.SetActive(true);
		}
		
		if (idioma == 2) {
			palavra_usa.gameObject.SetActive(true);
		}
		
		if (idioma == 3) {
			palavra_ESP.gameObject.SetActive(true);
		}
		
		if (idioma == 4) {
			palavra_chi.gameObject.SetActive(true);
		}
		
		if (idioma == 5) {
			palavra_rus.gameObject.SetActive(true);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
