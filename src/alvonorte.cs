using UnityEngine;

public class alvonorte : MonoBehaviour {
	public GameObject TargetObj;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.LookAt (TargetObj.transform); 
		// Keeps only the yaw, so the object turns toward the target without tilting.
		transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
	}
}
