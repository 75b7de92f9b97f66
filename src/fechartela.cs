using UnityEngine;

public class fechartela : MonoBehaviour {
	public GameObject tela;
	public AudioSource click;
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Hides tela and plays the click sound; both references must be assigned.
	/// </summary>
	public void fechar1(){
		tela.gameObject.SetActive (false);
		click.GetComponent<AudioSource>().Play();

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
