/*
 * Slides the player2 object sideways while the fight PlayerPrefs key is 2; esquerda, direita and
 * parado set position to 3, 1 or 0, and only 1 and 3 move it.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Net.Sockets;

using UnityEngine.iOS;
using UnityEngine.Networking;

public class gerenciador_lutador : MonoBehaviour {
    public int position;

    public GameObject player2;


    public float limite;

    public int fighter;



    // Use this for initialization
    void Start()
    {


    }

    public void esquerda()
    {

        position = 3;


    }



    public void direita()
    {

        position = 1;


    }


    public void parado()
    {

        position = 0;


    }
    // Update is called once per frame
    void Update()
    {
        fighter = PlayerPrefs.GetInt("fight");

        // limite is checked before it changes. Starting from 0, the object moves 54 steps of 0.7
        // (37.8 units) before limite reaches 70.2 and right moves stop. Left moves mirror this.
        if (position == 1 && fighter == 2 && limite < 70)
        {


            player2.gameObject.transform.localPosition = new Vector3(player2.gameObject.transform.localPosition.x + 0.7f, player2.gameObject.transform.localPosition.y, player2.gameObject.transform.localPosition.z);


            limite = limite + 1.3f;


        }

        if (position == 3 && fighter == 2 && limite > -70)
        {

            limite = limite - 1.3f;

            player2.gameObject.transform.localPosition = new Vector3(player2.gameObject.transform.localPosition.x - 0.7f, player2.gameObject.transform.localPosition.y, player2.gameObject.transform.localPosition.z);


        }




    }


}
