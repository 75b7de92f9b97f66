/*
 * Shows alerta1 while the stored preference "maisperto" equals 1. fechar sets that preference to
 * 1, and Update reads it every frame to toggle the alert. While the value is 1, Update also starts
 * tela2, which sets the preference back to 0 after three seconds.
 */
using UnityEngine;
using System.Collections;

public class alertamonstros : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	IEnumerator tela2(){
		yield return new WaitForSeconds (3);
		PlayerPrefs.SetInt("maisperto",0);
		
	}
	public void fechar(){

		PlayerPrefs.SetInt ("maisperto", 1);
	}
	// Update is called once per frame
	void Update () {


		maisperto = PlayerPrefs.GetInt ("maisperto");
		if(maisperto==1){
			StartCoroutine(tela2());
			alerta1.SetActive(true);
		}
		else
		{
			alerta1.SetActive(false);
		}
		
	}
	public int idioma;
	public int maisperto;
	public GameObject alerta1;
}
