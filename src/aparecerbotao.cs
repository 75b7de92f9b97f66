using UnityEngine;
using System.Collections;

public class aparecerbotao : MonoBehaviour {

	public GameObject botao;

	// Use this for initialization
	void Start () {
		StartCoroutine (aparecerbotao1 ());
	}
	/// <summary>
	/// WaitForSeconds uses scaled time, so a zero timeScale holds the button hidden.
	/// </summary>
	IEnumerator aparecerbotao1() {
		// delay for n seconds
		yield return new WaitForSeconds(1.2f);

		botao.SetActive (true);
	}

	// Update is called once per frame
	void Update () {

	}
}
