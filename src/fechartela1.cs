using UnityEngine;

public class fechartela1 : MonoBehaviour {

	public GameObject tela;

	// Use this for initialization
	void Start () {
		
	}

	public void fecharok(){
		// Only hides the panel; it can be reactivated later.
		tela.gameObject.SetActive (false);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
