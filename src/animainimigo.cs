using UnityEngine;

public class animainimigo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	public Animation hero;
	public int tiro;
	// Update is called once per frame
	void Update () {
		// Reads "tiro1" each frame: 1 plays "attack", anything else plays "idle".
		tiro = PlayerPrefs.GetInt("tiro1");
		if(tiro==1){
			hero.GetComponent<Animation> ().Play("attack");
		}
		else{
			hero.GetComponent<Animation> ().Play("idle");
		}
	}
}
