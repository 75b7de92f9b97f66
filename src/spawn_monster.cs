using UnityEngine;

/// <summary>
/// Switched on by ativadorgera when the player's radius reaches the spawner; when it starts, it
/// puts its monster into the world at the spawner's position and rotation.
/// </summary>
public class spawn_monster : MonoBehaviour {

	public GameObject monster;

	// Use this for initialization
	void Start () {
		Instantiate (monster, transform.position, transform.rotation);
	}
}
