/*
 * Saves a card number into one of six slot preferences, "sok1" to "sok6". Update copies
 * "choosecard" into choose every frame. botao writes card to the slot that matches choose and then
 * sets "fechatu" to 0.
 */
using UnityEngine;

public class ativarsoket : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	
	public void botao(){
		if (choose == 1) {
			PlayerPrefs.SetInt("sok1",card);
			
		}
		// If choose is outside 1 to 6, no slot is written, but "fechatu" is still reset.
		if (choose == 2) {
			PlayerPrefs.SetInt("sok2",card);
			
		}
		if (choose == 3) {
			PlayerPrefs.SetInt("sok3",card);
			
		}
		if (choose == 4) {
			PlayerPrefs.SetInt("sok4",card);
			
		}
		if (choose == 5) {
			PlayerPrefs.SetInt("sok5",card);
			
		}
		if (choose == 6) {
			PlayerPrefs.SetInt("sok6",card);
			
		}
		
		PlayerPrefs.SetInt("fechatu",0);
		
		
		
	}
	public int card;
	public int choose;
	void Update () {
		choose = PlayerPrefs.GetInt ("choosecard");
		
	}
	
}
