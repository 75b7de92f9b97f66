/*
 * Makes a monster turn toward a target on the horizontal plane and keep cycling its attack and
 * idle animations. When the monster is clicked, it stores its value in PlayerPrefs and switches to
 * the capture scene. Start launches mon1, and mon1 and mon2 start each other in turn, so the
 * animation loop runs for as long as the object exists.
 */
using UnityEngine;
using System.Collections;

public class gerattack1 : MonoBehaviour
{
    public GameObject moon;

    public Animation monster;

    public GameObject TargetObj;

    public int capture;

    public int valormonstro;

    public  GameObject explosion;

    public AudioSource click1;

    public AudioSource click2;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(mon1());
        capture = 1;
    }

    /// <summary>
    /// Waits 6 seconds before attacking, and mon2 returns to idle 1.5 seconds later, so one full
    /// cycle takes 7.5 seconds.
    /// </summary>
    IEnumerator mon1()
    {
        yield return new WaitForSeconds(6);
        monster.GetComponent<Animation>().Play("attack");
        StartCoroutine(mon2());
    }

    IEnumerator mon2()
    {

        yield return new WaitForSeconds(1.5f);
        monster.GetComponent<Animation>().Play("idle");
        StartCoroutine(mon1());
    }


    IEnumerator xau()
    {
        yield return new WaitForSeconds(0.1f);
        Destroy(moon);
        Instantiate(explosion, new Vector3(moon.gameObject.transform.localPosition.x, moon.gameObject.transform.localPosition.y, moon.gameObject.transform.localPosition.z), Quaternion.identity);

    }

    IEnumerator ok()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("capture");
    }


    void OnMouseDown()
    {
        click1.GetComponent<AudioSource>().Play();
        // The value is written to PlayerPrefs before the scene change so that it outlives this
        // object.
        PlayerPrefs.SetInt("valormonstro", valormonstro);
        // Loading waits 0.5 seconds so the click sound starts before the scene is replaced.
        StartCoroutine(ok());
    }


    // Update is called once per frame
    void Update()
    {
        transform.LookAt(TargetObj.transform);
        // Keeps only the yaw from LookAt, so the monster turns toward the target without tilting
        // up or down.
        transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
    }
}
