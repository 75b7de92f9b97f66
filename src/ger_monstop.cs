/*
 * Drives a reward box that opens once per visit to this screen. Start rolls the prize kind and the
 * amount of each kind, then writes visita as 1. Pressing obter while visita is 1 plays the shake
 * animation and sounds, sets visita to 2 and starts resultado. After two seconds resultado swaps
 * the box for the prize, adds the rolled amount to one saved counter and shows that amount in the
 * status text. Update reloads visita, the counters and the twelve coletarmon flags from
 * PlayerPrefs every frame, so these additions start from the saved totals. fechar11 closes the
 * screen and moves any coletarmon flag that is 2 to 3.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;


public class ger_monstop : MonoBehaviour {

	//bonus
	public int bonus;
	public Sprite[] premio;
	public Image reprodutor;
	public Animation caixa;
	public GameObject caixasome;
	public GameObject premioaparece;
	public AudioSource somsuspense;

	//abre
	public AudioSource click;
	public AudioSource click2;

	//salvar
	public int visita;

	public int moeda;
	public int ball;
	public int ballverde;
	public int ballazul;

	//quantidade de parâmetro
	public int totalmoeda;
	public int totalbola;
	public int totalbolaazul;
	public int totalfruit;
	public int totalbolaverde;

	public int xp;
	public int fruit;
	public int totalxp;

	public Text status;

	public GameObject fechartela;

	public GameObject aviso7;

	public int coletarmon1;
	public int coletarmon2;
	public int coletarmon3;
	public int coletarmon4;
	public int coletarmon5;
	public int coletarmon6;
	public int coletarmon7;
	public int coletarmon8;
	public int coletarmon9;
	public int coletarmon10;
	public int coletarmon11;
	public int coletarmon12;

	// Use this for initialization
	void Start () {
		// The integer Random.Range excludes its upper bound, so bonus is 0 to 9. bonus also
		// indexes the premio sprite array in Update, so that array needs at least ten entries. The
		// amounts below follow the same rule; for example, totalmoeda is 10 to 29.
		bonus = Random.Range (0, 10);
		totalmoeda = Random.Range (10, 30);
		totalbola = Random.Range (1, 6);
		totalbolaazul = Random.Range (1, 2);
		totalbolaverde = Random.Range (1, 2);
		totalfruit = Random.Range (1, 3);
		totalxp= Random.Range (10, 50);
		
		// Writing 1 on every Start makes the box openable again each time this screen loads; obter
		// then changes the key to 2.
		visita = 1;
		PlayerPrefs.SetInt ("visita", visita);
	}

	public void fechar11(){
		fechartela.gameObject.SetActive(false);
		click2.GetComponent<AudioSource>().Play();

		if (coletarmon1 == 2) {
			PlayerPrefs.SetInt ("coletarmon1", 3);
		}
		if (coletarmon2 == 2) {
			PlayerPrefs.SetInt ("coletarmon2", 3);
		}
		if (coletarmon3 == 2) {
			PlayerPrefs.SetInt ("coletarmon3", 3);
		}

		if (coletarmon4 == 2) {
			PlayerPrefs.SetInt ("coletarmon4", 3);
		}
		if (coletarmon5 == 2) {
			PlayerPrefs.SetInt ("coletarmon5", 3);
		}
		if (coletarmon6 == 2) {
			PlayerPrefs.SetInt ("coletarmon6", 3);
		}
		if (coletarmon7 == 2) {
			PlayerPrefs.SetInt ("coletarmon7", 3);
		}
		if (coletarmon8 == 2) {
			PlayerPrefs.SetInt ("coletarmon8", 3);
		}
		if (coletarmon9 == 2) {
			PlayerPrefs.SetInt ("coletarmon9", 3);
		}
		if (coletarmon10 == 2) {
			PlayerPrefs.SetInt ("coletarmon10", 3);
		}
		if (coletarmon11 == 2) {
			PlayerPrefs.SetInt ("coletarmon11", 3);
		}
		if (coletarmon12 == 2) {
			PlayerPrefs.SetInt ("coletarmon12", 3);
		}

	}

	public void obter(){
		// The next Update reads visita back as 2, so a second press takes the else branch and only
		// closes the screen.
		if (visita == 1) {
			click.GetComponent<AudioSource>().Play();
			somsuspense.GetComponent<AudioSource>().Play();

			caixa.GetComponent<Animation>().Play("treme");
			// resultado runs alongside the shake, and its two-second wait lets the animation play
			// before the box disappears.
			StartCoroutine (resultado ());
			PlayerPrefs.SetInt ("visita", 2);
			aviso7.gameObject.SetActive(false);

		} else {
			click2.GetComponent<AudioSource>().Play();
			fechartela.gameObject.SetActive(false);
		}
	}

	IEnumerator resultado(){
		yield return new WaitForSeconds (2f);
		caixasome.gameObject.SetActive (false);
		premioaparece.gameObject.SetActive (true);

		// Each kind adds to the field that Update last loaded from PlayerPrefs and writes it back.
		// Several bonus values share a kind: coins come from 1, 5 and 6, and ordinary balls from
		// 2, 4, 8 and 9, so those two kinds are the most likely.
		if (bonus == 0) {
			ballverde = ballverde + totalbolaverde;
			PlayerPrefs.SetInt ("monsterbolaverde", ballverde);

			status.text = "+ " + totalbolaverde.ToString ();
		}

		if (bonus == 1) {
			moeda = moeda + totalmoeda;
			PlayerPrefs.SetInt ("coin", moeda);

			status.text = "+ " + totalmoeda.ToString ();
		}

		if (bonus == 2) {
			ball = ball + totalbola;
			PlayerPrefs.SetInt ("monsterbola", ball);
			
			status.text = "+ " + totalbola.ToString();
		}
		if (bonus == 3) {
			xp = xp + totalxp;
			PlayerPrefs.SetInt ("xpgeral", xp);
			
			status.text = "+ " + totalxp.ToString();
		}
		if (bonus == 4) {
			ball = ball + totalbola;
			PlayerPrefs.SetInt ("monsterbola", ball);
			
			status.text = "+ " + totalbola.ToString();
		}
		if (bonus == 5) {
			moeda = moeda + totalmoeda;
			PlayerPrefs.SetInt ("coin", moeda);
			
			status.text = "+ " + totalmoeda.ToString();
		}
		if (bonus == 6) {
			moeda = moeda + totalmoeda;
			PlayerPrefs.SetInt ("coin", moeda);
			
			status.text = "+ " + totalmoeda.ToString();
		}
		if (bonus == 7) {
			ballazul = ballazul + totalbolaazul;
			PlayerPrefs.SetInt ("monsterbolazul", ballazul);
			
			status.text = "+ " + totalbolaazul.ToString();
		}
		if (bonus == 8) {
			ball = ball + totalbola;
			PlayerPrefs.SetInt ("monsterbola", ball);
			
			status.text = "+ " + totalbola.ToString();
		}
		if (bonus == 9) {
			ball = ball + totalbola;
			PlayerPrefs.SetInt ("monsterbola", ball);
			
			status.text = "+ " + totalbola.ToString();
		}
		if (bonus == 10) {
			fruit = fruit + totalfruit;
			PlayerPrefs.SetInt ("fruit", fruit);
			
			status.text = "+ " + totalfruit.ToString();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		visita = PlayerPrefs.GetInt ("visita");
		
		coletarmon1 = PlayerPrefs.GetInt ("coletarmon1");
		coletarmon2 = PlayerPrefs.GetInt ("coletarmon2");
		coletarmon3 = PlayerPrefs.GetInt ("coletarmon3");
		coletarmon4 = PlayerPrefs.GetInt ("coletarmon4");
		coletarmon5 = PlayerPrefs.GetInt ("coletarmon5");
		coletarmon6 = PlayerPrefs.GetInt ("coletarmon6");
		coletarmon7 = PlayerPrefs.GetInt ("coletarmon7");
		coletarmon8 = PlayerPrefs.GetInt ("coletarmon8");
		coletarmon9 = PlayerPrefs.GetInt ("coletarmon9");
		coletarmon10 = PlayerPrefs.GetInt ("coletarmon10");
		coletarmon11 = PlayerPrefs.GetInt ("coletarmon11");
		coletarmon12 = PlayerPrefs.GetInt ("coletarmon12");

		xp = PlayerPrefs.GetInt ("xpgeral");
		
		ball = PlayerPrefs.GetInt ("monsterbola");
		ballverde = PlayerPrefs.GetInt ("monsterbolaverde");
		ballazul = PlayerPrefs.GetInt ("monsterbolazul");
		moeda = PlayerPrefs.GetInt ("coin");
		fruit = PlayerPrefs.GetInt ("fruit");

		// This is set every frame, so the prize image matches the rolled bonus even before the box
		// opens.
		reprodutor.sprite = premio [bonus];
	}
}
