/*
 * Drives a menu screen whose shared state lives in PlayerPrefs. Every frame, Update copies the
 * stored victories, holograms, diamonds, coins, level and user name into fields and UI texts.
 * Button handlers open or close panels, spend coins or holograms, and load scenes, some of them
 * after a 0.5 second coroutine delay. Because fields such as moeda and holograma are overwritten
 * from PlayerPrefs on each frame, a handler has to write any change back to PlayerPrefs or the
 * next Update undoes it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gerenciabackend : MonoBehaviour
{

    public GameObject telaconfig;
    public GameObject telaName;
    public GameObject telatreino;
    public GameObject telaloja;

    public int avatar1;

    public AudioSource click;

    public AudioSource click2;

    public InputField nome;

    public string user1;

    public GameObject boneco1;

    public GameObject boneco2;

    public Text nomecima;

    public int tipo;

    public GameObject basico1;
    public GameObject avanzado;

    public Text leveltx;

    public Text moedatx;

    public int moeda;
    public int level;

    public GameObject telamonstro;

    public int diamond;
    public Text diamodtx;

    public GameObject butonvai;
    public GameObject butonvem;

    public Animation telas;

    public int holograma;

    public GameObject telahologram;

    public Text valorholo;

    public int presente1;
    public GameObject btn;

    public GameObject tela1;

    public GameObject telacap;

    public int vitoria;

    public Text vitoriatx;

    // Use this for initialization
    void Start()
    {
        // The training flag starts at 0 and becomes 1 only when chamar_captura succeeds in paying
        // for a capture.
        PlayerPrefs.SetInt("modotreino", 0);
        PlayerPrefs.SetInt("preso", 1);
        avatar1 = PlayerPrefs.GetInt("avatar1");
        PlayerPrefs.SetInt("tutorial", 3);
        tipo = 1;

        // A stored value of 2, which gift1 writes, means the gift was already claimed, so its
        // button stays hidden.
        presente1 = PlayerPrefs.GetInt("presente");
        if (presente1 == 2)
        {
            btn.gameObject.SetActive(false);
        }
    }


    /// <summary>
    /// Hides every panel that moon, te_ho, loja, tename, config and trieno1 open; telacap is not
    /// among them and is closed by fecharcaptura instead.
    /// </summary>
    public void fechar()
    {
        click2.GetComponent<AudioSource>().Play();
        telaloja.gameObject.SetActive(false);
        telaconfig.gameObject.SetActive(false);
        telaName.gameObject.SetActive(false);
        telatreino.gameObject.SetActive(false);
        telamonstro.gameObject.SetActive(false);
        telahologram.gameObject.SetActive(false);
    }


    /// <summary>
    /// vai and vem swap which of the two buttons is visible, so only the opposite move can be
    /// pressed next.
    /// </summary>
    public void vai()
    {
        click.GetComponent<AudioSource>().Play();
        butonvai.gameObject.SetActive(false);
        butonvem.gameObject.SetActive(true);
        telas.GetComponent<Animation>().Play("vai");
    }
    public void vem()
    {
        click.GetComponent<AudioSource>().Play();
        butonvai.gameObject.SetActive(true);
        butonvem.gameObject.SetActive(false);
        telas.GetComponent<Animation>().Play("vem");
    }


    public void moon()
    {
        click.GetComponent<AudioSource>().Play();
        telamonstro.gameObject.SetActive(true);
    }
    public void te_ho()
    {
        click.GetComponent<AudioSource>().Play();
        telahologram.gameObject.SetActive(true);
    }

    public void te_ca()
    {
        click.GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// The new count is saved to "holograma1" right away, because Update reloads holograma from
    /// there each frame. For example, a stored 3 becomes 2, then the mapoff scene loads after 0.5
    /// seconds. With 0 holograms, only the error sound plays.
    /// </summary>
    public void mapoff()
    {
        if (holograma >= 1)
        {
            click.GetComponent<AudioSource>().Play();
            holograma = holograma - 1;
            PlayerPrefs.SetInt("holograma1", holograma);
            StartCoroutine(chamarmapoff());
        }
        else
        {
            click2.GetComponent<AudioSource>().Play();
        }
    }

    public void loja()
    {
        click.GetComponent<AudioSource>().Play();
        telaloja.gameObject.SetActive(true);
    }
    public void tename()
    {
        click.GetComponent<AudioSource>().Play();
        telaName.gameObject.SetActive(true);
    }

    public void config()
    {
        click.GetComponent<AudioSource>().Play();
        telaconfig.gameObject.SetActive(true);
    }
    public void trieno1()
    {
        click.GetComponent<AudioSource>().Play();
        telatreino.gameObject.SetActive(true);
    }

    public void voltar11()
    {
        click.GetComponent<AudioSource>().Play();
        Application.LoadLevel("idioma");

    }

    /// <summary>
    /// Update reads "usuario" back into nomecima every frame, so the new name appears on screen at
    /// once.
    /// </summary>
    public void savename()
    {
        click2.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetString("usuario", nome.text);
        telaName.gameObject.SetActive(false);
    }

    public void basic()
    {
        click.GetComponent<AudioSource>().Play();
        tipo = 1;
    }
    /// <summary>
    /// Sets "presente" to 2; Start and Update hide btn whenever that value is 2, so it stays hidden
    /// in later sessions too.
    /// </summary>
    public void gift1()
    {
        click.GetComponent<AudioSource>().Play();
        tela1.gameObject.SetActive(true);
        PlayerPrefs.SetInt("presente", 2);
        btn.gameObject.SetActive(false);
    }
    /// <summary>
    /// Unlike basic, choosing advanced loads load_main immediately instead of waiting for
    /// chamarmapa.
    /// </summary>
    public void avanz()
    {
        click.GetComponent<AudioSource>().Play();
        tipo = 2;
        Application.LoadLevel("load_main");
    }

    /// <summary>
    /// tipo 1 loads load_base and tipo 2 loads load_main; any other value plays the click but loads
    /// nothing.
    /// </summary>
    public void chamarmapa()
    {
        click.GetComponent<AudioSource>().Play();
        if (tipo == 1)
        {
            Application.LoadLevel("load_base");
        }
        if (tipo == 2)
        {
            Application.LoadLevel("load_main");
        }
    }

    public void chamararena()
    {
        click.GetComponent<AudioSource>().Play();
        Application.LoadLevel("menuarena");

    }

    /// <summary>
    /// A capture costs 10 coins. With 25 coins, 15 is saved to "coin" and the capture scene loads
    /// after 0.5 seconds. With 9 coins, nothing is spent, the training flag is set to 0, and the
    /// error sound plays.
    /// </summary>
    public void chamar_captura()
    {
        if (moeda >= 10)
        {
            moeda = moeda - 10;
            PlayerPrefs.SetInt("coin", moeda);
            click.GetComponent<AudioSource>().Play();
            StartCoroutine(chamar_captura1());
            PlayerPrefs.SetInt("modotreino", 1);
        }
        else
        {
            PlayerPrefs.SetInt("modotreino", 0);
            click2.GetComponent<AudioSource>().Play();
        }
    }
    public void abrirtela()
    {
        telacap.gameObject.SetActive(true);
        click.GetComponent<AudioSource>().Play();
    }

    public void fecharcaptura()
    {
        telacap.gameObject.SetActive(false);
        click2.GetComponent<AudioSource>().Play();
    }

    IEnumerator chamar_captura1()
    {
        yield return new WaitForSeconds(.5f);
        Application.LoadLevel("capture");
        PlayerPrefs.SetInt("modotreino", 1);
    }

    IEnumerator chamarmapoff()
    {
        yield return new WaitForSeconds(.5f);
        Application.LoadLevel("mapoff");
    }


    // Update is called once per frame
    void Update()
    {
        // Reloading from PlayerPrefs every frame means a value changed anywhere in PlayerPrefs
        // shows up on the next frame.
        vitoria = PlayerPrefs.GetInt("vitoria");
        vitoriatx.text = vitoria.ToString();
        presente1 = PlayerPrefs.GetInt("presente");
        if (presente1 == 2)
        {
            btn.gameObject.SetActive(false);
        }
        holograma = PlayerPrefs.GetInt("holograma1");
        valorholo.text = holograma.ToString();
        diamond = PlayerPrefs.GetInt("diamond");
        diamodtx.text = diamond.ToString();
        moeda = PlayerPrefs.GetInt("coin");
        moedatx.text = moeda.ToString();
        level = PlayerPrefs.GetInt("level");
        leveltx.text = level.ToString();
        user1 = PlayerPrefs.GetString("usuario");
        nomecima.text = user1;
        // When tipo is 1 or 2, exactly one of basico1 and avanzado is shown as the current choice.
        if (tipo == 1)
        {
            basico1.gameObject.SetActive(true);
        }
        else
        {
            basico1.gameObject.SetActive(false);
        }
        if (tipo == 2)
        {
            avanzado.gameObject.SetActive(true);
        }
        else
        {
            avanzado.gameObject.SetActive(false);
        }
        // avatar1 is read only once, in Start, and these objects are only ever switched on here,
        // never off.
        if (avatar1 == 1)
        {
            boneco1.gameObject.SetActive(true);
        }
        if (avatar1 == 2)
        {
            boneco2.gameObject.SetActive(true);
        }
    }
}
