using UnityEngine;

public class MainController : MonoBehaviour {

	// lido por colidir_over: 2 deixa o teste passar, 1 o desliga
	public static int checando;
}
