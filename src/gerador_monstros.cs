using UnityEngine;

public class gerador_monstros : MonoBehaviour {

	public GameObject TargetObj;
	public string procura;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (TargetObj == null) {
			// Retries the lookup by name every frame until found; inactive objects are never
			// found.
			TargetObj = GameObject.Find(procura);		}
		if (TargetObj == null) {
			return;
		}
		
		// Copies local, not world, position, so it only lines up under matching parents.
		transform.localPosition = new Vector3(TargetObj.gameObject.transform.localPosition.x, TargetObj.gameObject.transform.localPosition.y, TargetObj.gameObject.transform.localPosition.z);}
}
