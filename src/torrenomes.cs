/*
 * On mouse release, records this object's linked name in PlayerPrefs; once a "radius"-tagged
 * collider has entered its trigger, a release also saves its element type and loads "pegaritem"
 * three seconds later.
 */
using UnityEngine;
using System.Collections;

public class torrenomes : MonoBehaviour {

	public int tipotorre;
	public int montorre;
	public GameObject nometeu;
	// Use this for initialization
	void Start () {
		montorre=1;
	}


	void OnMouseUp()
	{
		PlayerPrefs.SetInt ("stop1", 2);
		PlayerPrefs.SetString ("magicstop",nometeu.name);


		if(montorre==2)
		{

			PlayerPrefs.SetInt ("elemento", tipotorre);


			StartCoroutine(pegar());

			PlayerPrefs.SetString ("magicstop",nometeu.name);
		}
		
	}
	
	IEnumerator pegar()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel ("pegaritem");
		Destroy (gameObject);
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if(other.tag =="radius") 
		{
			// Nothing in this script sets it back to 1.
			montorre=2;

		}
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
