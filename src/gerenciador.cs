/*
 * Drives the main map screen of a location-based creature game. Start resets per-session
 * PlayerPrefs flags, picks the hero model and launches checar1 for one-time rewards. Update then
 * polls PlayerPrefs every frame to refresh counters, notices and the level bar. PlayerPrefs is the
 * shared state: keys such as coletarmon1..12, alerta and nearby are only read or cleared here, and
 * fields copied from keys are overwritten on the next frame unless written back. Button handlers
 * open and close panels with click sounds, spend items and load other scenes, while GPS and tilt
 * changes switch the hero between walk and idle animations.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;
using System.Net.Sockets;
using System;
using System.Collections.Generic;
using System.Text;

using UnityEngine.iOS;
using UnityEngine.Networking;

public class gerenciador : MonoBehaviour {

    public GameObject aviso_pegarmonstop, aivos_quitanda, aviso_pegarquitanda, aviso_arena;

    /// <summary>
    /// Mirrors of the PlayerPrefs keys of the same names, refreshed at the top of each Update. A
    /// monster flag of 2 shows aviso_pegarmonstop. An arena or quitanda value of 1 shows a timed
    /// notice, and a quitanda value of 2 shows aviso_pegarquitanda.
    /// </summary>
    public int coletarmon1, coletarmon2, coletarmon3, coletarmon4, coletarmon5, coletarmon6, coletarmon7, coletarmon8, coletarmon9, coletarmon10, coletarmon11, coletarmon12, coletarquitanda, coletararena;

    public Vector3 playermove;
    public Animation boneco, boneca;

    public float aceler;

    public Text name;
    public Sprite[] monst;

    public Image reproduz;

    public Text quitandatx;
    public float speed;
    public int valoranima;
    int passos; // counts the moves, so only the latest voltar returns to idle

    /// <summary>
    /// Update compares the current GPS reading with these last-seen values; any difference on
    /// either axis counts as a step and starts the walk animation.
    /// </summary>
    public float longitude_atual, longitude_anterior, latitude_atual, latitude_anterior;

    public GameObject telamonstros1, telamenu, telaitem;

    public int valormonstro;

    public string usuario;
    public int level;

    public Slider xpgeral;
    public int xpgeral_int;

    public Text nomepessoa, fasetx;
    public int usu;
    public int alerta;
    public GameObject aviso_monster;

    public int contador;
    public Text contadortx;

    public GameObject ne1, ne2, ne3, passarlevel;

    public Text txfruit, txball, txholo, txbino;

    /// <summary>
    /// Experience needed for the next level, loaded from the xpmaximo key; each level-up raises it
    /// by 600.
    /// </summary>
    public int xpmaximo;

    public int fruit, ball, holo, bino;

    public AudioSource click, click2, click3;

    public int nearby;

    public int avatar1;

    public GameObject hero1, hero2;

    public Text leveltxx;

    public GameObject miniavatar, status, uistatus, uigeral;

    public int moeda;

    public Text date_av;
    public string date_v;


    public Text coin_av, monster_av, bolas_av, level_av;

    public Slider xp_av;

    public Text name_av;

     public int tutorial1;

    public Text ballazultx, ballverdetx;
    public int ballazul, ballverde;
     public GameObject aviso1;
    public GameObject aviso2;

    public int funcao1;

    public GameObject geradorverde, geradorfruta;

    /// <summary>
    /// Walk and idle clips are only played while this is 1; other values leave the hero's animation
    /// untouched.
    /// </summary>
    public int modo;

    /// <summary>
    /// Start loads the premio key; checar1 pays 1000 coins when it is 1 and stores 2 so the bonus
    /// is paid once.
    /// </summary>
    public int premio;

    // Use this for initialization
    void Start()
    {

        premio = PlayerPrefs.GetInt("premio");



        // Resets session flags for this scene. preso and visita are set to 1. funcao is cleared so
        // neither generator shows, and nearby and alerta are cleared so no icons or monster notice
        // show until they are set again.
        PlayerPrefs.SetInt("preso",1);

        tutorial1 = PlayerPrefs.GetInt("tutorial");

     PlayerPrefs.SetInt("visita", 1);

   

        PlayerPrefs.SetInt("funcao", 0);

        avatar1 = PlayerPrefs.GetInt("avatar1");

        // Only avatar 1 or 2 changes the heroes; any other stored value leaves both models as they
        // were set in the scene. Update repeats this check each frame.
        if (avatar1 == 1)
        {

            hero1.gameObject.SetActive(true);
            hero2.gameObject.SetActive(false);

        }

        if (avatar1 == 2)
        {

            hero2.gameObject.SetActive(true);
            hero1.gameObject.SetActive(false);

        }

        PlayerPrefs.SetInt("nearby", 0);


        PlayerPrefs.SetInt("alerta", 0);

        // Random.Range with int bounds excludes the upper bound, so usu lies from 1 to 998.
        usu = UnityEngine.Random.Range(1, 999);

        // Starts idle (1) rather than walking (2).
        valoranima = 1;

        PlayerPrefs.SetInt("valormonstro", 0);

        usuario = PlayerPrefs.GetString("usuario");
        level = PlayerPrefs.GetInt("level");


        // Deferred so the first Update has run before the one-time reward and new-player setup.
        StartCoroutine(checar1());


  



    }

    IEnumerator voltar()
    {

        // Each call takes a ticket, and after the 2 s wait only the call holding the newest ticket
        // resets to idle. Example: moves at 0 s and 1.5 s get tickets 1 and 2. At 2 s ticket 1 no
        // longer matches and does nothing; at 3.5 s ticket 2 sets idle. Walking therefore lasts 2
        // s after the last move.
        int passo = ++passos;
        yield return new WaitForSeconds(2f);
        if (passo == passos)
        {
            valoranima = 1;
        }
    }


    /// <summary>
    /// Hides the level-up banner 5 s after Update shows it.
    /// </summary>
    IEnumerator fecharaviso()
    {

        yield return new WaitForSeconds(5f);
        passarlevel.gameObject.SetActive(false);

    }


    /// <summary>
    /// The 0.3 s delay keeps the item screen open briefly after a blue ball is spent; tiraverde and
    /// tirafruit do the same for green balls and fruit.
    /// </summary>
    IEnumerator tiraazul()
    {

        yield return new WaitForSeconds(0.3f);
        telaitem.gameObject.SetActive(false);

    }

    IEnumerator tiraverde()
    {

        yield return new WaitForSeconds(0.3f);
        telaitem.gameObject.SetActive(false);

    }

    IEnumerator tirafruit()
    {

        yield return new WaitForSeconds(0.3f);
        telaitem.gameObject.SetActive(false);

    }


    IEnumerator checar1()
    {
        // Update levels up a first run before this wait ends, so the level loaded by Start is kept.
        int levelinicial = level;

        yield return new WaitForSeconds(0.1f);

        PlayerPrefs.SetInt("tutorial", 3);

        // moeda already holds the saved balance, because Update reads the coin key on each frame
        // before this wait ends. Writing premio 2 keeps the 1000 coin bonus from being paid again
        // on later loads.
        if (premio == 1)
        {

            moeda = moeda + 1000;
            PlayerPrefs.SetInt("coin", moeda);

            PlayerPrefs.SetInt("premio", 2);



        }

        // A saved level of 0 marks a new player, who starts at level 1 with 50 monster balls.
        if (levelinicial == 0)
        {

            PlayerPrefs.SetInt("level", 1);
            PlayerPrefs.SetInt("monsterbola",50);


        }

        if (tutorial1 == 2)
        {

            PlayerPrefs.SetInt("tutorial", 3);


        }


       

    }

    public void sair123()
    {



        click.GetComponent<AudioSource>().Play();
        Application.LoadLevel("backend");
    }
   
    /// <summary>
    /// Swaps the main UI, mini avatar and status widgets for the full status panel; quitavatar1
    /// restores them in reverse.
    /// </summary>
    public void avatarchamar()
    {


        uigeral.gameObject.SetActive(false);
        miniavatar.gameObject.SetActive(false);
        status.gameObject.SetActive(false);
        uistatus.gameObject.SetActive(true);

        click.GetComponent<AudioSource>().Play();
    }

    public void chama_mudar()
    {


     


        click.GetComponent<AudioSource>().Play();
        Application.LoadLevel("avatar");
    }

    public void chama_arena()
    {


     


        click.GetComponent<AudioSource>().Play();


        Application.LoadLevel("menuarena");
    }


    public void quitavatar1()
    {

        uigeral.gameObject.SetActive(true);
        miniavatar.gameObject.SetActive(true);
        status.gameObject.SetActive(true);
        uistatus.gameObject.SetActive(false);

        click2.GetComponent<AudioSource>().Play();
    }

    public void quitamonstros()
    {

        telamonstros1.gameObject.SetActive(false);

        click2.GetComponent<AudioSource>().Play();
    }

    public void quitshop()
    {


        click2.GetComponent<AudioSource>().Play();
    }

    public void quititem()
    {

        telaitem.gameObject.SetActive(false);


        click2.GetComponent<AudioSource>().Play();
    }

    public void quitmenu()
    {

        telamenu.gameObject.SetActive(false);

        click2.GetComponent<AudioSource>().Play();
    }

    public void quitNEWS()
    {


        click2.GetComponent<AudioSource>().Play();
    }

    public void quitnearby()
    {


        click2.GetComponent<AudioSource>().Play();
    }






    public void chamarmenu()
    {


        click.GetComponent<AudioSource>().Play();
        telamenu.gameObject.SetActive(true);



    }

    public void NEWS()
    {


        click.GetComponent<AudioSource>().Play();

    }




    public void chamarnearby()
    {


        click.GetComponent<AudioSource>().Play();
        telamenu.gameObject.SetActive(false);


    }



    public void chamaritem()
    {


        click.GetComponent<AudioSource>().Play();
        telamenu.gameObject.SetActive(false);
        telaitem.gameObject.SetActive(true);


    }

    public void chamarshop()
    {


        click.GetComponent<AudioSource>().Play();
        telamenu.gameObject.SetActive(false);


    }

    public void chamarmonstros()
    {


        click.GetComponent<AudioSource>().Play();
        telamenu.gameObject.SetActive(false);
        telamonstros1.gameObject.SetActive(true);
    }

    public void balaomonster()
    {


        click3.GetComponent<AudioSource>().Play();
        // Clearing alerta matters: Update shows aviso_monster again on every frame while the key
        // is 2, so hiding the object alone would not last.
        PlayerPrefs.SetInt("alerta", 0);
        aviso_monster.gameObject.SetActive(false);
    }


    public void power1()
    {

     
        aviso1.gameObject.SetActive(true);

        click.GetComponent<AudioSource>().Play();
    }

    public void fecharpower1()
    {

     
        aviso1.gameObject.SetActive(false);
        aviso2.gameObject.SetActive(false);

        click2.GetComponent<AudioSource>().Play();
    }

    public void power2()
    {

        // Spends one blue ball only when some remain; otherwise it shows aviso2, which
        // fecharpower1 hides.
        if (ballazul > 0)
        {


            click3.GetComponent<AudioSource>().Play();

            // Update shows no generator for funcao 2; values 3 and 4 enable geradorverde and
            // geradorfruta.
            PlayerPrefs.SetInt("funcao", 2);

            ballazul = ballazul - 1;
            // The count must be written back at once: Update reloads ballazul from monsterbolazul
            // every frame, so an unsaved decrement would be undone.
            PlayerPrefs.SetInt("monsterbolazul", ballazul);

            StartCoroutine(tiraazul());


        }
        else
        {

            aviso2.gameObject.SetActive(true);
            click2.GetComponent<AudioSource>().Play();


        }
    }    



        /// <summary>
        /// Same flow as power2 for green balls; funcao 3 makes Update show geradorverde until
        /// funcao changes.
        /// </summary>
        public void power3()
    {

        if (ballverde > 0)
        {


            click3.GetComponent<AudioSource>().Play();

            PlayerPrefs.SetInt("funcao", 3);

            ballverde = ballverde - 1;
            PlayerPrefs.SetInt("monsterbolaverde", ballverde);

            StartCoroutine(tiraverde());


        }
        else
        {
            aviso2.gameObject.SetActive(true);
            click2.GetComponent<AudioSource>().Play();


        }
    }

           /// <summary>
           /// Same flow for fruit; funcao 4 shows geradorfruta. The fruit key is saved because
           /// Update reloads fruit each frame.
           /// </summary>
           public void power4()
    {

        if (fruit > 0)
        {


            click3.GetComponent<AudioSource>().Play();

            PlayerPrefs.SetInt("funcao", 4);

            fruit = fruit - 1;
            PlayerPrefs.SetInt("fruit", fruit);

            StartCoroutine(tirafruit());


        }
        else
        {

            aviso2.gameObject.SetActive(true);
            click2.GetComponent<AudioSource>().Play();


        }
    }


    IEnumerator fecharaviso1()
    {

        yield return new WaitForSeconds(2f);

        if (coletarmon1 == 1)
        {

            PlayerPrefs.SetInt("coletarmon1", 0);

        }

        if (coletarmon2 == 1)
        {

            PlayerPrefs.SetInt("coletarmon2", 0);

        }

        if (coletarmon3 == 1)
        {

            PlayerPrefs.SetInt("coletarmon3", 0);

        }

        if (coletarmon4 == 1)
        {

            PlayerPrefs.SetInt("coletarmon4", 0);

        }

        if (coletarmon5 == 1)
        {

            PlayerPrefs.SetInt("coletarmon5", 0);

        }

        if (coletarmon6 == 1)
        {

            PlayerPrefs.SetInt("coletarmon6", 0);

        }


        if (coletarmon7 == 1)
        {

            PlayerPrefs.SetInt("coletarmon7", 0);

        }

        if (coletarmon8 == 1)
        {

            PlayerPrefs.SetInt("coletarmon8", 0);

        }

        if (coletarmon9 == 1)
        {

            PlayerPrefs.SetInt("coletarmon9", 0);

        }

        if (coletarmon10 == 1)
        {

            PlayerPrefs.SetInt("coletarmon10", 0);

        }

        if (coletarmon11 == 1)
        {

            PlayerPrefs.SetInt("coletarmon11", 0);

        }

        if (coletarmon12 == 1)
        {

            PlayerPrefs.SetInt("coletarmon12", 0);

        }




    }







    /// <summary>
    /// Clears both the arena and the quitanda flags after 2 s, so a timer started for either notice
    /// hides both.
    /// </summary>
    IEnumerator fechararena()
    {

        yield return new WaitForSeconds(2f);


        PlayerPrefs.SetInt("coletararena", 0);
        PlayerPrefs.SetInt("coletarquitanda", 0);


    }



    // Update is called once per frame
    void Update()
    {

        // PlayerPrefs is read every frame, so a change written to these keys by any code shows up
        // on the next frame.
        coletarmon1 = PlayerPrefs.GetInt("coletarmon1");
        coletarmon2 = PlayerPrefs.GetInt("coletarmon2");
        coletarmon3 = PlayerPrefs.GetInt("coletarmon3");
        coletarmon4 = PlayerPrefs.GetInt("coletarmon4");
        coletarmon5 = PlayerPrefs.GetInt("coletarmon5");
        coletarmon6 = PlayerPrefs.GetInt("coletarmon6");
        coletarmon7 = PlayerPrefs.GetInt("coletarmon7");
        coletarmon8 = PlayerPrefs.GetInt("coletarmon8");
        coletarmon9 = PlayerPrefs.GetInt("coletarmon9");
        coletarmon10 = PlayerPrefs.GetInt("coletarmon10");
        coletarmon11 = PlayerPrefs.GetInt("coletarmon11");
        coletarmon12 = PlayerPrefs.GetInt("coletarmon12");



        coletararena = PlayerPrefs.GetInt("coletararena");
        coletarquitanda = PlayerPrefs.GetInt("coletarquitanda");

        if (coletararena == 1)
        {

            aviso_arena.gameObject.SetActive(true);
            // While the flag stays 1, a new timer starts on every frame; the first to finish, 2 s
            // after the flag was seen, clears it.
            StartCoroutine(fechararena());

        }
        else
        {
            aviso_arena.gameObject.SetActive(false);

        }

        if (coletarquitanda == 1)
        {

            aivos_quitanda.gameObject.SetActive(true);
            StartCoroutine(fechararena());

        }

        else
        {
            aivos_quitanda.gameObject.SetActive(false);



        }

        // A quitanda value of 2 is separate from 1: it shows the pickup notice and starts no
        // timer, though a running fechararena still sets the key to 0.
        if (coletarquitanda ==2)
        {

            aviso_pegarquitanda.gameObject.SetActive(true);


        }
        else
        {

            aviso_pegarquitanda.gameObject.SetActive(false);



        }

        // Any of the twelve monster flags equal to 2 shows the same pickup notice.
        if (coletarmon1 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon2 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon3 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon4 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon5 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon6 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon7 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon8 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon9 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon10 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }

        if (coletarmon11 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }


        if (coletarmon12 == 2)
        {


            aviso_pegarmonstop.gameObject.SetActive(true);


        }




        // funcao picks at most one generator: 3 shows the green one, 4 the fruit one, and any
        // other value hides both.
        funcao1 = PlayerPrefs.GetInt("funcao");

        if (funcao1 == 3)
        {

            geradorverde.gameObject.SetActive(true);

        }
        else
        {

            geradorverde.gameObject.SetActive(false);

        }

        if (funcao1 == 4)
        {

            geradorfruta.gameObject.SetActive(true);

        }
        else
        {

            geradorfruta.gameObject.SetActive(false);

        }






        // Counts come from PlayerPrefs each frame, so these labels show the saved values and not
        // unsaved local edits.
        ballazul = PlayerPrefs.GetInt("monsterbolazul");
        ballazultx.text = "x" + ballazul.ToString();

        ballverde = PlayerPrefs.GetInt("monsterbolaverde");
        ballverdetx.text = "x" + ballverde.ToString();


        quitandatx.text = fruit.ToString();
        date_v = PlayerPrefs.GetString("date");
        date_av.text = date_v;



        moeda = PlayerPrefs.GetInt("coin");
        coin_av.text = moeda.ToString();
        monster_av.text = contador.ToString();
        bolas_av.text = ball.ToString();
        level_av.text = "Level " + level.ToString();
        // The XP bars take xpmaximo as loaded on the previous frame, because the key is read again
        // further down.
        xp_av.value = xpgeral_int;
        xp_av.maxValue = xpmaximo;
        xpgeral.maxValue = xpmaximo;


        name_av.text = usuario;


        leveltxx.text = level.ToString();


        xpmaximo = PlayerPrefs.GetInt("xpmaximo");

        // xpgeral_int here still holds the value read at the end of the previous frame. Example:
        // xpmaximo 600 and xpgeral 650 give level +1, xpgeral 0 and xpmaximo 1200, and the surplus
        // 50 is dropped. On a first run both keys are 0, so 0 >= 0 levels up at once.
        if (xpgeral_int >= xpmaximo)
        {

            xpgeral_int = 0;

            PlayerPrefs.SetInt("xpgeral", xpgeral_int);

            level = level + 1;

            PlayerPrefs.SetInt("level", level);


            xpmaximo = xpmaximo + 600;

            PlayerPrefs.SetInt("xpmaximo", xpmaximo);
            passarlevel.gameObject.SetActive(true);

            StartCoroutine(fecharaviso());

        }

  

        // Repeats Start's hero choice each frame, so a changed avatar1 key takes effect without
        // reloading the scene.
        avatar1 = PlayerPrefs.GetInt("avatar1");

        if (avatar1 == 1)
        {

            hero1.gameObject.SetActive(true);
            hero2.gameObject.SetActive(false);

        }

        if (avatar1 == 2)
        {

            hero2.gameObject.SetActive(true);
            hero1.gameObject.SetActive(false);

        }

        fruit = PlayerPrefs.GetInt("fruit");
        bino = PlayerPrefs.GetInt("bino");
        holo = PlayerPrefs.GetInt("holograma1");
        ball = PlayerPrefs.GetInt("monsterbola");


        txball.text = "x" + ball.ToString();
        txbino.text = "x" + bino.ToString();
        txfruit.text = "x" + fruit.ToString();
        txholo.text = "x" + holo.ToString();


        nearby = PlayerPrefs.GetInt("nearby");
        contador = PlayerPrefs.GetInt("contador");

        // The caught count is shown against a fixed 390.
        contadortx.text = contador.ToString() + " / 390";


        // Only values 1 to 3 are mapped; one icon per nearby creature, capped at three.
        if (nearby <= 0)
        {

            ne1.gameObject.SetActive(false);
            ne2.gameObject.SetActive(false);
            ne3.gameObject.SetActive(false);
        }

        if (nearby == 1)
        {

            ne1.gameObject.SetActive(true);
            ne2.gameObject.SetActive(false);
            ne3.gameObject.SetActive(false);

        }

        if (nearby == 2)
        {

            ne1.gameObject.SetActive(true);

            ne2.gameObject.SetActive(true);
            ne3.gameObject.SetActive(false);


        }


        if (nearby >= 3)
        {

            ne1.gameObject.SetActive(true);

            ne2.gameObject.SetActive(true);

            ne3.gameObject.SetActive(true);
        }

        // monst needs an entry for every valormonstro value used. The index comes from the field
        // as set on the previous frame, because valormonstro is read further down.
        reproduz.sprite = monst[valormonstro];


        alerta = PlayerPrefs.GetInt("alerta");

        valormonstro = PlayerPrefs.GetInt("valormonstro");
        // An alerta value of 2 keeps the monster notice shown; any other value hides it.
        if (alerta == 2)
        {


            aviso_monster.gameObject.SetActive(true);



        }
        else
        {

            aviso_monster.gameObject.SetActive(false);

        }







        xpgeral_int = PlayerPrefs.GetInt("xpgeral");
        xpgeral.value = xpgeral_int;

        usuario = PlayerPrefs.GetString("usuario");
        nomepessoa.text = usuario;

        level = PlayerPrefs.GetInt("level");
        fasetx.text = level.ToString();

        // These are whatever the location service last reported; this class does not start the
        // service.
        longitude_atual = Input.location.lastData.longitude;
        latitude_atual = Input.location.lastData.latitude;

        // Any change in longitude or latitude counts as movement: it sets walking and starts
        // voltar, which returns to idle 2 s after the latest change. If both change in one frame,
        // two tickets are taken and only the second resets.
        if (longitude_atual != longitude_anterior)
        {


            longitude_anterior = Input.location.lastData.longitude;


            valoranima = 2;

            StartCoroutine(voltar());

        }


        if (latitude_atual != latitude_anterior)
        {


            latitude_anterior = Input.location.lastData.latitude;


            valoranima = 2;

            StartCoroutine(voltar());

        }



        // Only the device's x tilt is used, and it is checked at the end of Update.
        speed = Input.acceleration.x;

        if (modo == 1)
        {
            if (valoranima == 2)
            {

                if (avatar1 == 1)
                {

                    boneco.GetComponent<Animation>().Play("walk");

                }

                if (avatar1 == 2)
                {

                    boneca.GetComponent<Animation>().Play("walk");

                }

            }

            if (valoranima == 1)
            {

                if (avatar1 == 1)
                {

                    boneco.GetComponent<Animation>().Play("idle_frente");

                }

                if (avatar1 == 2)
                {

                    boneca.GetComponent<Animation>().Play("idle_frente");

                }

            }


        }








        // 0 clears the label and each value from 1 to 39 sets one name; any other value keeps the
        // previous text.
        if (valormonstro == 0)
        {

            name.text = "";

        }


        if (valormonstro == 1)
        {

            name.text = "Dramon";


        }


        if (valormonstro == 2)
        {

            name.text = "Hosty";


        }

        if (valormonstro == 3)
        {

            name.text = "Zoyo";

        }

        if (valormonstro == 4)
        {

            name.text = "Worcky";


        }

        if (valormonstro == 5)
        {

            name.text = "Mice";


        }


        if (valormonstro == 6)
        {

            name.text = "Benj";

        }

        if (valormonstro == 7)
        {

            name.text = "Walker";

        }

        if (valormonstro == 8)
        {

            name.text = "Yelo";

        }

        if (valormonstro == 9)
        {

            name.text = "Drapin";


        }

        if (valormonstro == 10)
        {

            name.text = "Drablue";


        }


        if (valormonstro == 11)
        {

            name.text = "Morest";

        }

        if (valormonstro == 12)
        {

            name.text = "Mire";

        }

        if (valormonstro == 13)
        {

            name.text = "Mink";

        }

        if (valormonstro == 14)
        {

            name.text = "Slim";


        }

        if (valormonstro == 15)
        {

            name.text = "Jelly";


        }


        if (valormonstro == 16)
        {

            name.text = "Pugreen";

        }

        if (valormonstro == 17)
        {

            name.text = "Pupe";

        }

        if (valormonstro == 18)
        {

            name.text = "Tutmon";

        }


        if (valormonstro == 19)
        {

            name.text = "Batty";


        }

        if (valormonstro == 20)
        {

            name.text = "Matty";


        }

        if (valormonstro == 21)
        {

            name.text = "Widow";

        }

        if (valormonstro == 22)
        {

            name.text = "Carmon";

        }

        if (valormonstro == 23)
        {

            name.text = "Muush";

        }


        if (valormonstro == 24)
        {

            name.text = "Moosh";


        }

        if (valormonstro == 25)
        {

            name.text = "Fluub";


        }

        if (valormonstro == 26)
        {

            name.text = "Floob";

        }

        if (valormonstro == 27)
        {

            name.text = "Beemon";

        }

        if (valormonstro == 28)
        {

            name.text = "Jumon";

        }


        if (valormonstro == 29)
        {

            name.text = "Golem";


        }

        if (valormonstro == 30)
        {

            name.text = "Crunch";


        }

        if (valormonstro == 31)
        {

            name.text = "Mhif";

        }

        if (valormonstro == 32)
        {

            name.text = "Mhof";

        }

        if (valormonstro == 33)
        {

            name.text = "Furon";

        }

        if (valormonstro == 34)
        {

            name.text = "Slick";


        }

        if (valormonstro == 35)
        {

            name.text = "Krick";


        }

        if (valormonstro == 36)
        {

            name.text = "Krock";

        }

        if (valormonstro == 37)
        {

            name.text = "Clant";

        }

        if (valormonstro == 38)
        {

            name.text = "Clent";

        }

        if (valormonstro == 39)
        {

            name.text = "Clint";

        }


        // Tilting past -0.1 while idle counts as a step. The idle check stops a held tilt from
        // starting a timer every frame: walking lasts 2 s, returns to idle, and starts again on
        // the next frame if the tilt holds.
        if (valoranima == 1 && speed < -0.1f)
        {

            valoranima = 2;


            StartCoroutine(voltar());

        }




    }


}
