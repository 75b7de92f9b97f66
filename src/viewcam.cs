using UnityEngine;

public class viewcam : MonoBehaviour {
	public int avatar;
	public GameObject cam1;
	public GameObject cam2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reread every frame so a changed avatar switches camera at once; values other than 1 or 2
		// keep the current cameras.
		avatar = PlayerPrefs.GetInt ("avatar1");  
		
		if (avatar == 1) {
			
			cam1.gameObject.SetActive (true);
			
			cam2.gameObject.SetActive (false);
			
		}
		
		if (avatar == 2) {
			
			cam2.gameObject.SetActive (true);
			
			cam1.gameObject.SetActive (false);
			
		}
	}
}
