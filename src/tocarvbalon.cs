using UnityEngine;

public class tocarvbalon : MonoBehaviour {
	
	public GameObject balon;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Hides the balloon object; it stays inactive until something reactivates it.
	/// </summary>
	public void fechar()
	{
		balon.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
