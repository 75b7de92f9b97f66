/*
 * Runs the shop screen. Each purchase method checks the coin balance first. On success it
 * subtracts a fixed price, adds a fixed amount to one item count, writes both to PlayerPrefs and
 * plays the buy sound. With too few coins it only shows the warning panel and plays the alert.
 * Update copies the coins into the text label and then reloads every count field from PlayerPrefs,
 * so the saved keys hold the real state and any value set on the fields is replaced on the next
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ger_loja : MonoBehaviour {

	public Text moedaTX;

	//pegando moedas
	public int moeda;
	public int fruit;
	public int bino;
	public int ball;
	public int holo;

	
	// Use this for initialization
	void Start (){
	}

	public AudioSource buy;
	public GameObject aviso1;
	public AudioSource click;
	public AudioSource alert;

	//objetos
	public int ballverde;
	public int ballazul;
	public int holograma;

	//COMPRAR
	public void compra1(){
		// The price check uses >=, so an exact balance is enough: with 100 coins, compra1 leaves 0
		// and adds 20 to the monsterbola count.
		if (moeda >= 100) {
			moeda = moeda - 100;
			// The coin key is written before the item key, and both values come back into the
			// fields on the next Update.
			PlayerPrefs.SetInt ("coin", moeda);
			ball = ball + 20;
			
			PlayerPrefs.SetInt ("monsterbola", ball);
			 buy.GetComponent<AudioSource> ().Play ();
		} else {
			// A failed purchase changes no field or key, and the panel stays visible until
			// fecharaviso hides it.
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void compra2(){
		if (moeda >= 480) {
			moeda = moeda - 480;
			PlayerPrefs.SetInt ("coin", moeda);
			ball = ball + 100;
			
			PlayerPrefs.SetInt ("monsterbola", ball);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}
	
	public void compra3(){
		if (moeda >= 800) {
			moeda = moeda - 800;
			PlayerPrefs.SetInt ("coin", moeda);
			ball = ball + 200;
			
			PlayerPrefs.SetInt ("monsterbola", ball);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void compra4(){
		if (moeda >= 80) {
			moeda = moeda - 80;
			PlayerPrefs.SetInt ("coin", moeda);
			ballazul = ballazul + 1;
			
			PlayerPrefs.SetInt ("monsterbolazul", ballazul);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void compra5(){
		if (moeda >= 500) {
			moeda = moeda - 500;
			PlayerPrefs.SetInt ("coin", moeda);
			ballverde = ballverde + 5;
			
			PlayerPrefs.SetInt ("monsterbolaverde", ballverde);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void compra6(){
		if (moeda >= 1250) {
			moeda = moeda - 1250;
			PlayerPrefs.SetInt ("coin", moeda);
			ballverde = ballverde + 10;
			
			PlayerPrefs.SetInt ("monsterbolaverde", ballverde);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void compraholo1(){
		if (moeda >= 300) {
			moeda = moeda - 300;
			PlayerPrefs.SetInt ("coin", moeda);
			holo = holo + 1;
			
			PlayerPrefs.SetInt ("holograma1", holo);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void compraholo2(){
		if (moeda >= 1200) {
			moeda = moeda - 1200;
			PlayerPrefs.SetInt ("coin", moeda);
			holo = holo + 5;
			
			PlayerPrefs.SetInt ("holograma1", holo);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void compraholo3(){
		if (moeda >= 2500) {
			moeda = moeda - 2500;
			PlayerPrefs.SetInt ("coin", moeda);
			holo = holo + 10;
			
			PlayerPrefs.SetInt ("holograma1", holo);
			buy.GetComponent<AudioSource> ().Play ();
		} else {
			aviso1.gameObject.SetActive (true);
			alert.GetComponent<AudioSource>().Play();
		}
	}

	public void fecharaviso(){
		click.GetComponent<AudioSource> ().Play ();
		aviso1.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update (){
		// The label is set before the reload below, so it shows the coins read on the previous
		// frame. After a purchase it already matches, because the purchase method updated moeda
		// itself.
		moedaTX.text = moeda.ToString ();

		fruit = PlayerPrefs.GetInt ("fruit");
		bino = PlayerPrefs.GetInt ("bino");
		holo = PlayerPrefs.GetInt ("holograma1");
		ball = PlayerPrefs.GetInt ("monsterbola");
		ballverde = PlayerPrefs.GetInt ("monsterbolaverde");
		ballazul = PlayerPrefs.GetInt ("monsterbolazul");
		moeda = PlayerPrefs.GetInt ("coin");
	}
}
