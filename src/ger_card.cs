/*
 * Each frame, this shows one card's count from PlayerPrefs and swaps between its active and
 * disabled visuals; clicking stores the card index and, 0.1 seconds later, sets "ativacard" to 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ger_card : MonoBehaviour
{
	public int card, quantd_card;	
	public Text quantd_cardtx;
	public GameObject cardativo, cardesativado;	
	public AudioSource click;	
	public int herois;	
	
	void Start ()
	{
		
	}
	
	public void chamar_card()
	{
		// The index is saved before the coroutine starts, so it is already stored when "ativacard"
		// changes.
		PlayerPrefs.SetInt("card", card);	
		StartCoroutine(baralho());	
		click.GetComponent<AudioSource> ().Play ();
	}	
	IEnumerator baralho() {
			yield return new WaitForSeconds(0.1f);
        PlayerPrefs.SetInt("ativacard", 2);
		}
	
	void Update ()
	{	
		herois = PlayerPrefs.GetInt("herois");
		// The key joins the prefix and the index, so card 3 reads "quantd_card3"; a missing key
		// gives 0.
		quantd_card = PlayerPrefs.GetInt("quantd_card"+card);
		
		quantd_cardtx.text = quantd_card.ToString();
		
		// A count of zero or below shows the disabled visual.
		if (quantd_card>0)
		{
			cardativo.gameObject.SetActive(true);
			cardesativado.gameObject.SetActive(false);
		}
			else
		{
			cardativo.gameObject.SetActive(false);
			cardesativado.gameObject.SetActive(true);
		}			
	}	
}
