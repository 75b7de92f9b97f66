using UnityEngine;

/// <summary>
/// Start and Update are both empty, so this component adds no behaviour.
/// </summary>
public class ger_monster_capt : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
