/*
 * While a collider tagged "sumon" stays in the trigger, the static flag teste is true only when
 * pode is 2. Update copies MainController.checando into pode and clears teste when pode is 1.
 */
using UnityEngine;

public class colidir_over : MonoBehaviour {
	public int nopode;
	void Start () {
		nopode = 2;

	}
	public static bool teste; 
	void OnTriggerStay(Collider other) {

		if (other.tag == "sumon") {

			if (pode == 2){

				teste = true;
			
			}
			else{
				teste = false;
			}


			
		}
		
		
	}

	public int pode;
	
	// Update is called once per frame
	void Update () {
		pode = MainController.checando;
		if(pode==1){
			teste = false;
		}
		
	}
}
