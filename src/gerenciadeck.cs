using UnityEngine;
using UnityEngine.UI;

public class gerenciadeck : MonoBehaviour {
	public GameObject telacard; // mostra escolher carta
	public int choose;// o numero da carta escolhida
	public Sprite[] cards; // Carta do jogador

	public Image carta1; // Carta atual 1
	public Image carta2; // Carta atual 2
	public Image carta3; // Carta atual 3
	public Image carta4; // Carta atual 4
	public Image carta5; // Carta atual 5
	public Image carta6; // Carta atual 6


	public int sok1; // numero carta 1
	public int sok2; // numero carta 2
	public int sok3; // numero carta 3
	public int sok4; // numero carta 4
	public int sok5; // numero carta 5
	public int sok6; // numero carta 6

	public InputField meunome; // referencia para nome do usuario
	public Text coroatx; // text de coroas
	public Text vitoriatx; // text de vitorias
	public int coroa; // number de coroas
	public int vitoria; // number de vitorias

	public GameObject telaname; // tela para escolher o nome
	public Text nome1; // text com o nome
	public string nomeuser; // string que guarda o nome

	void Start(){
		// Resets the flag on entry so the picker starts closed even if 1 was stored earlier.
		PlayerPrefs.SetInt ("fechatu",0); // tela de escolher a carta fechada
	}
	public void sair(){
		Application.LoadLevel ("backend");
	}
	public void mapa(){
		Application.LoadLevel ("load3");
	}
	public void batalha(){
		Application.LoadLevel ("procurando_user");
	}

	public void fechar(){
		PlayerPrefs.SetInt ("fechatu",0);
	}

	public void abre(){
		PlayerPrefs.SetInt ("fechatu",1);
	}

	/// <summary>
	/// dek1 to dek6 open the picker and store the slot number (1 to 6) under "choosecard" for the
	/// picker to read.
	/// </summary>
	public void dek1(){
		PlayerPrefs.SetInt ("fechatu",1);
		PlayerPrefs.SetInt ("choosecard",1);
	}

	public void dek2(){
		PlayerPrefs.SetInt ("fechatu",1);
		PlayerPrefs.SetInt ("choosecard",2);
	}

	public void dek3(){
		PlayerPrefs.SetInt ("fechatu",1);
		PlayerPrefs.SetInt ("choosecard",3);
	}

	public void dek4(){
		PlayerPrefs.SetInt ("fechatu",1);
		PlayerPrefs.SetInt ("choosecard",4);
	}

	public void dek5(){
		PlayerPrefs.SetInt ("fechatu",1);
		PlayerPrefs.SetInt ("choosecard",5);
	}

	public void dek6(){
		PlayerPrefs.SetInt ("fechatu",1);
		PlayerPrefs.SetInt ("choosecard",6);
	}

	public void salvar(){ // salva o nome do jogador
		PlayerPrefs.SetString("usuario",meunome.text);
		telaname.SetActive (false);
	}

	public void fecharnome(){ // fecha o painel do nome
		telaname.SetActive (false);
	}

	public void abrenome(){ // abre o painel do nome
		telaname.SetActive (true);
	}
		

	/// <summary>
	/// Everything is read from PlayerPrefs every frame, so values saved elsewhere appear without an
	/// explicit refresh.
	/// </summary>
	void Update(){
		nomeuser = PlayerPrefs.GetString ("usuario"); // pega o nome do jogador
		nome1.text = nomeuser; // mostra no canvas

		// Missing keys read as 0.
		coroa = PlayerPrefs.GetInt ("coroas");
		vitoria = PlayerPrefs.GetInt ("vitoria");


		// A missing key returns an empty string, so the placeholder name is shown instead.
		if (nomeuser == string.Empty) {
			nomeuser = "Your Name";
			nome1.text = nomeuser;
		}

		coroatx.text = coroa.ToString ();
		vitoriatx.text = vitoria.ToString ();

		// carrega a carta em cada quadrado
		carta1.sprite = cards [sok1];
		carta2.sprite = cards [sok2];
		carta3.sprite = cards [sok3];
		carta4.sprite = cards [sok4];
		carta5.sprite = cards [sok5];
		carta6.sprite = cards [sok6];
	
		// Each stored value is used as an index into cards, so it must lie within the array's
		// range. A missing key reads as 0, which shows cards[0].
		sok1 = PlayerPrefs.GetInt("sok1");
		sok2 = PlayerPrefs.GetInt("sok2");
		sok3 = PlayerPrefs.GetInt("sok3");
		sok4 = PlayerPrefs.GetInt("sok4");
		sok5 = PlayerPrefs.GetInt("sok5");
		sok6 = PlayerPrefs.GetInt("sok6");
			
		// Any nonzero value shows the picker. The buttons only write the flag, and this line
		// applies it every frame, so the picker follows PlayerPrefs.
		choose = PlayerPrefs.GetInt ("fechatu"); // mostra ou não a tela de escolher a carta
		if (choose != 0) {
			telacard.SetActive (true);
		} else {
			telacard.SetActive (false);
		}
	

	}

}
