/*
 * Tracks rounds in which one monster from the monster array is shown at a time, and the round
 * advances once that monster is gone. tipo 1 reads the four monster indices from the keys
 * monster1a to monster1d. tipo 2 draws four distinct indices itself, in Start and a chain of
 * coroutines, and saves them as monster2a to monster2d. Update reloads the round counter from
 * PlayerPrefs every frame and moves it from 1 up to 5 as each monster disappears. It shows placar
 * for three seconds on the first three advances and activates the current monster.
 */
using UnityEngine;
using System.Collections;

public class gerar_round : MonoBehaviour {

	public int round_1;
	public int round_2;

	//modo normal
	public GameObject[] monster;
	public int monstro1;

	//modo pesadelo
	public int monstro2;
	public int monstro2a;
	public int monstro2b;
	public int monstro2c;
	public int monstro2d;

	//tipo 1 normal
	//tipo 2 pesadelo
	public int tipo;
	public int coin;

	public GameObject placar;

	// Use this for initialization
	void Start () {
		// Both counters restart at 1 each time the scene starts, whatever a previous session
		// saved.
		PlayerPrefs.SetInt ("round1", 1);
		PlayerPrefs.SetInt ("round2", 1);

		if (tipo == 2) {
				// The index ranges from 1 to 38 because the upper bound is excluded, so monster
				// needs at least 39 entries here.
				monstro2a = Random.Range (1, 39);
				StartCoroutine (selecionar2 ());
				PlayerPrefs.SetInt ("monster2a", monstro2a);
			}
	}

	
	IEnumerator selecionar2(){
		yield return new WaitForSeconds (0.1f);
		monstro2b = Random.Range (1, 39);
		// On a repeat the coroutine restarts itself after another 0.1 seconds. For example, if
		// monstro2a is 7 and a 7 is rolled, it rolls again; a 12 is then saved and hands over to
		// selecionar3.
		if (monstro2b == monstro2a) {
			StartCoroutine (selecionar2 ());
		} else {
			StartCoroutine (selecionar3 ());
			PlayerPrefs.SetInt ("monster2b", monstro2b);
		}
	}

	IEnumerator placargrande(){
		yield return new WaitForSeconds (3f);
		placar.gameObject.SetActive (false);
	}

	IEnumerator selecionar3(){
		yield return new WaitForSeconds (0.1f);
		monstro2c = Random.Range (1, 39);
		if (monstro2c == monstro2a || monstro2c == monstro2b ) {
			StartCoroutine (selecionar3 ());
		} else {
			StartCoroutine (selecionar4 ());
			PlayerPrefs.SetInt ("monster2c", monstro2c);
		}
	}

	IEnumerator selecionar4(){
		yield return new WaitForSeconds (0.1f);
		monstro2d = Random.Range (1, 39);
		if (monstro2d == monstro2a || monstro2d == monstro2b  || monstro2d == monstro2c ) {
			StartCoroutine (selecionar4 ());
		} else {
			PlayerPrefs.SetInt ("monster2d", monstro2d);
		}
	}


	// Update is called once per frame
	void Update () {

		coin = PlayerPrefs.GetInt ("coin");
		
		if (tipo == 2) {
				// Until the chain has saved monster2b to monster2d, these reads return whatever
				// the keys held before, or 0 if they were never set.
				monstro2a = PlayerPrefs.GetInt ("monster2a");
				monstro2b = PlayerPrefs.GetInt ("monster2b");
				monstro2c = PlayerPrefs.GetInt ("monster2c");
				monstro2d = PlayerPrefs.GetInt ("monster2d");
		} 

		round_1 = PlayerPrefs.GetInt("round1");
		round_2 = PlayerPrefs.GetInt ("round2");


		if (tipo == 1) {



			if (round_1 == 1) {

				monstro1 = PlayerPrefs.GetInt ("monster1a");

				if (monster [monstro1].gameObject == null) {
					PlayerPrefs.SetInt ("round1", 2);
					placar.gameObject.SetActive (true);
					StartCoroutine (placargrande ());
				}
			}
			
			if (round_1 == 2) {

				monstro1 = PlayerPrefs.GetInt ("monster1b");

				if (monster [monstro1].gameObject == null) {
					PlayerPrefs.SetInt ("round1", 3);
					placar.gameObject.SetActive (true);
					StartCoroutine (placargrande ());
				}
			}
			if (round_1 == 3) {
				monstro1 = PlayerPrefs.GetInt ("monster1c");

				if (monster [monstro1].gameObject == null) {
					PlayerPrefs.SetInt ("round1", 4);
					placar.gameObject.SetActive (true);
					StartCoroutine (placargrande ());
				}
			}
			if (round_1 == 4) {
				monstro1 = PlayerPrefs.GetInt ("monster1d");

				// The last round moves to 5 without the scoreboard, and no branch below handles
				// round 5.
				if (monster [monstro1].gameObject == null) {
					PlayerPrefs.SetInt ("round1", 5);
				}
			}
				
				
		}

		if (tipo == 2) {
			


			if (round_2 == 1) {
				monstro2 = PlayerPrefs.GetInt ("monster2a");

				if (monster [monstro2].gameObject == null) {
					PlayerPrefs.SetInt ("round2", 2);
					placar.gameObject.SetActive (true);
					StartCoroutine (placargrande ());
				}
			}

			if (round_2 == 2) {
				monstro2 = PlayerPrefs.GetInt ("monster2b");
				
				if (monster [monstro2].gameObject == null) {
					placar.gameObject.SetActive (true);
					StartCoroutine (placargrande ());
					PlayerPrefs.SetInt ("round2", 3);
				}
			}
			
			if (round_2 == 3) {
				monstro2 = PlayerPrefs.GetInt ("monster2c");
				
				if (monster [monstro2].gameObject == null) {
					placar.gameObject.SetActive (true);
					StartCoroutine (placargrande ());
					PlayerPrefs.SetInt ("round2", 4);
				}
			}
			if (round_2 == 4) {
				monstro2 = PlayerPrefs.GetInt ("monster2d");
				
				if (monster [monstro2].gameObject == null) {
					PlayerPrefs.SetInt ("round2", 5);
				}
			}

		}

			
			

		if (tipo == 1 && monster [monstro1] != null) {
			// This runs after the checks above, so every frame it shows the monster of the round
			// just loaded; in the frame a round ends, and after the last, that monster is destroyed.
			monster [monstro1].gameObject.SetActive (true);
		}
		
		if (tipo == 2 && monster [monstro2] != null) {
			monster [monstro2].gameObject.SetActive (true);
		}


	}
}
