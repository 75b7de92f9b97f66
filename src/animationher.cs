using UnityEngine;

public class animationher : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	public Animation hero;
	public int tiro;	// Update is called once per frame
	void Update () {
		// Reads "tiro" each frame: 1 plays "attack", anything else, including unset 0, plays
		// "idle".
		tiro = PlayerPrefs.GetInt ("tiro");
		if (tiro == 1) {
			hero.GetComponent<Animation> ().Play ("attack");
		} 
		else
		{
			hero.GetComponent<Animation> ().Play ("idle");
		}
	}
}
