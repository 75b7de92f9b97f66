/*
 * Writes a fixed set of starting values into PlayerPrefs when the scene object starts, unless the
 * saved "tutorial" integer equals 3. Start launches the checar coroutine and then reads that key
 * into tutorial1. The coroutine waits 0.3 seconds before testing the value, so the read has
 * already happened by then. When the test passes, it writes a few global keys such as "level" and
 * "fruit", then 39 numbered groups of four keys (speed, hp, mb and damage) with suffixes 1 to 39.
 * Each write replaces whatever was stored under that key before.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour, it runs the reset check each time its scene object starts, and does nothing
/// per frame.
/// </summary>
public class zerartudo : MonoBehaviour {

     /// <summary>
     /// Holds a copy of the saved "tutorial" integer; the field is public, but Start replaces any
     /// Inspector value with the stored one.
     /// </summary>
     public int tutorial1;

	// Use this for initialization
	void Start () {
        // StartCoroutine runs checar up to its first yield immediately, so the 0.3 second wait
        // begins before the next line reads the key.
        StartCoroutine(checar());
        // GetInt returns 0 when "tutorial" was never saved, so a fresh install fails the check
        // against 3 and gets every default written.
        tutorial1 = PlayerPrefs.GetInt("tutorial");
    }

    /// <summary>
    /// Runs once per Start with no loop, so after the wait it either writes all the keys below or
    /// ends without writing anything.
    /// </summary>
    IEnumerator checar()
    {
        // The delay ensures tutorial1 has been assigned in Start before the comparison. Without
        // it, the body would run inside StartCoroutine and compare the Inspector or default value
        // instead.
        yield return new WaitForSeconds(0.3f);
        // Only the exact value 3 skips the reset; for example, 0, 2 and 4 all rewrite every key
        // below, replacing anything stored under them.
        if (tutorial1 != 3)
        {
            // Global counters come first; each write is an independent key, so their order
            // relative to the numbered groups has no effect.
            PlayerPrefs.SetInt("level", 1);
            // A reader must request the exact same key string with GetInt to see these values,
            // since they are stored as integers here.
            PlayerPrefs.SetInt("monsterbola", 60);
            PlayerPrefs.SetInt("xpmaximo", 1000);
            PlayerPrefs.SetInt("monsterbolaverde", 2);
            PlayerPrefs.SetInt("fruit", 2);

            // Group 1 starts the pattern: every group sets four keys sharing one suffix, so group
            // 1 lives under "speed1", "hp1", "mb1" and "damage1".
            PlayerPrefs.SetFloat("speed1", 1);
            PlayerPrefs.SetInt("hp1", 30);
            PlayerPrefs.SetInt("mb1", 56);
            PlayerPrefs.SetInt("damage1", 9);

            PlayerPrefs.SetFloat("speed2", 1);
            PlayerPrefs.SetInt("hp2", 110);
            PlayerPrefs.SetInt("mb2", 44);
            PlayerPrefs.SetInt("damage2", 10);

            PlayerPrefs.SetFloat("speed3", 1);
            PlayerPrefs.SetInt("hp3", 45);
            PlayerPrefs.SetInt("mb3", 48);
            PlayerPrefs.SetInt("damage3", 9);

            PlayerPrefs.SetFloat("speed4", 1);
            PlayerPrefs.SetInt("hp4", 70);
            PlayerPrefs.SetInt("mb4", 68);
            PlayerPrefs.SetInt("damage4", 9);

            PlayerPrefs.SetFloat("speed5", 1);
            PlayerPrefs.SetInt("hp5", 120);
            PlayerPrefs.SetInt("mb5", 100);
            PlayerPrefs.SetInt("damage5", 12);

            PlayerPrefs.SetFloat("speed6", 1);
            PlayerPrefs.SetInt("hp6", 48);
            PlayerPrefs.SetInt("mb6", 59);
            PlayerPrefs.SetInt("damage6", 10);

            // Group 7 is one of the groups with speed below 1, at 0.7; the others are groups 23
            // and 24 at 0.9, 27 at 0.5 and 28 at 0.8.
            PlayerPrefs.SetFloat("speed7", 0.7f);
            PlayerPrefs.SetInt("hp7", 50);
            PlayerPrefs.SetInt("mb7", 44);
            PlayerPrefs.SetInt("damage7", 8);

            PlayerPrefs.SetInt("speed8", 1);
            PlayerPrefs.SetInt("hp8", 35);
            PlayerPrefs.SetInt("mb8", 52);
            PlayerPrefs.SetInt("damage8", 10);

            PlayerPrefs.SetFloat("speed9", 1);
            PlayerPrefs.SetInt("hp9", 30);
            PlayerPrefs.SetInt("mb9", 56);
            PlayerPrefs.SetInt("damage9", 10);

            PlayerPrefs.SetFloat("speed10", 1);
            PlayerPrefs.SetInt("hp10", 40);
            PlayerPrefs.SetInt("mb10", 40);
            PlayerPrefs.SetInt("damage10", 9);

            PlayerPrefs.SetFloat("speed11", 1);
            PlayerPrefs.SetInt("hp11", 100);
            PlayerPrefs.SetInt("mb11", 80);
            PlayerPrefs.SetInt("damage11", 10);

            PlayerPrefs.SetFloat("speed12", 1);
            PlayerPrefs.SetInt("hp12", 110);
            PlayerPrefs.SetInt("mb12", 95);
            PlayerPrefs.SetInt("damage12", 13);

            PlayerPrefs.SetFloat("speed13", 1);
            PlayerPrefs.SetInt("hp13", 90);
            PlayerPrefs.SetInt("mb13", 85);
            PlayerPrefs.SetInt("damage13", 10);

            PlayerPrefs.SetFloat("speed14", 1);
            PlayerPrefs.SetInt("hp14", 160);
            PlayerPrefs.SetInt("mb14", 65);
            PlayerPrefs.SetInt("damage14", 9);

            PlayerPrefs.SetFloat("speed15", 1.1f);
            PlayerPrefs.SetInt("hp15", 150);
            PlayerPrefs.SetInt("mb15", 55);
            PlayerPrefs.SetInt("damage15", 8);

            PlayerPrefs.SetFloat("speed16", 1);
            PlayerPrefs.SetInt("hp16", 60);
            PlayerPrefs.SetInt("mb16", 57);
            PlayerPrefs.SetInt("damage16", 9);

            // Groups 16 and 17 hold identical values, as do 19 and 20, 23 and 24, and 25 and 26;
            // changing one of a pair leaves its twin unchanged.
            PlayerPrefs.SetFloat("speed17", 1);
            PlayerPrefs.SetInt("hp17", 60);
            PlayerPrefs.SetInt("mb17", 57);
            PlayerPrefs.SetInt("damage17", 9);

            PlayerPrefs.SetFloat("speed18", 1.5f);
            PlayerPrefs.SetInt("hp18", 130);
            PlayerPrefs.SetInt("mb18", 105);
            PlayerPrefs.SetInt("damage18", 13);

            PlayerPrefs.SetFloat("speed19", 1);
            PlayerPrefs.SetInt("hp19", 38);
            PlayerPrefs.SetInt("mb19", 42);
            PlayerPrefs.SetInt("damage19", 8);

            PlayerPrefs.SetFloat("speed20", 1);
            PlayerPrefs.SetInt("hp20", 38);
            PlayerPrefs.SetInt("mb20", 42);
            PlayerPrefs.SetInt("damage20", 8);

            PlayerPrefs.SetFloat("speed21", 1);
            PlayerPrefs.SetInt("hp21", 130);
            PlayerPrefs.SetInt("mb21", 177);
            PlayerPrefs.SetInt("damage21", 16);

            PlayerPrefs.SetFloat("speed22", 1);
            PlayerPrefs.SetInt("hp22", 150);
            PlayerPrefs.SetInt("mb22", 135);
            PlayerPrefs.SetInt("damage22", 16);

            PlayerPrefs.SetFloat("speed23", 0.9f);
            PlayerPrefs.SetInt("hp23", 40);
            PlayerPrefs.SetInt("mb23", 44);
            PlayerPrefs.SetInt("damage23", 8);

            PlayerPrefs.SetFloat("speed24", 0.9f);
            PlayerPrefs.SetInt("hp24", 40);
            PlayerPrefs.SetInt("mb24", 44);
            PlayerPrefs.SetInt("damage24", 8);

            PlayerPrefs.SetFloat("speed25", 1.5f);
            PlayerPrefs.SetInt("hp25", 69);
            PlayerPrefs.SetInt("mb25", 52);
            PlayerPrefs.SetInt("damage25", 11);

            PlayerPrefs.SetFloat("speed26", 1.5f);
            PlayerPrefs.SetInt("hp26", 69);
            PlayerPrefs.SetInt("mb26", 52);
            PlayerPrefs.SetInt("damage26", 11);

            PlayerPrefs.SetFloat("speed27", 0.5f);
            PlayerPrefs.SetInt("hp27", 89);
            PlayerPrefs.SetInt("mb27", 77);
            PlayerPrefs.SetInt("damage27", 14);

            PlayerPrefs.SetFloat("speed28", 0.8f);
            PlayerPrefs.SetInt("hp28", 68);
            PlayerPrefs.SetInt("mb28", 55);
            PlayerPrefs.SetInt("damage28", 9);

            // Group 29 holds the highest hp (200) and mb (210) of all 39 groups, while the highest
            // damage is in group 37, at 20.
            PlayerPrefs.SetFloat("speed29", 2);
            PlayerPrefs.SetInt("hp29", 200);
            PlayerPrefs.SetInt("mb29", 210);
            PlayerPrefs.SetInt("damage29", 17);

            PlayerPrefs.SetFloat("speed30", 2);
            PlayerPrefs.SetInt("hp30", 180);
            PlayerPrefs.SetInt("mb30", 190);
            PlayerPrefs.SetInt("damage30", 16);

            PlayerPrefs.SetFloat("speed31", 1);
            PlayerPrefs.SetInt("hp31", 140);
            PlayerPrefs.SetInt("mb31", 90);
            PlayerPrefs.SetInt("damage31", 14);

            PlayerPrefs.SetFloat("speed32", 1);
            PlayerPrefs.SetInt("hp32", 120);
            PlayerPrefs.SetInt("mb32", 80);
            PlayerPrefs.SetInt("damage32", 12);

            PlayerPrefs.SetFloat("speed33", 1);
            PlayerPrefs.SetInt("hp33", 70);
            PlayerPrefs.SetInt("mb33", 70);
            PlayerPrefs.SetInt("damage33", 12);

            PlayerPrefs.SetFloat("speed34", 1);
            PlayerPrefs.SetInt("hp34", 70);
            PlayerPrefs.SetInt("mb34", 69);
            PlayerPrefs.SetInt("damage34", 11);

            PlayerPrefs.SetFloat("speed35", 1);
            PlayerPrefs.SetInt("hp35", 70);
            PlayerPrefs.SetInt("mb35", 67);
            PlayerPrefs.SetInt("damage35", 10);

            PlayerPrefs.SetFloat("speed36", 1);
            PlayerPrefs.SetInt("hp36", 70);
            PlayerPrefs.SetInt("mb36", 56);
            PlayerPrefs.SetInt("damage36", 9);

            // Groups 37 to 39 have the fastest speeds, 2.8, 2.6 and 2.5, all above the 2 of groups
            // 29 and 30.
            PlayerPrefs.SetFloat("speed37", 2.8f);
            PlayerPrefs.SetInt("hp37", 130);
            PlayerPrefs.SetInt("mb37", 122);
            PlayerPrefs.SetInt("damage37", 20);

            PlayerPrefs.SetFloat("speed38", 2.6f);
            PlayerPrefs.SetInt("hp38", 106);
            PlayerPrefs.SetInt("mb38", 114);
            PlayerPrefs.SetInt("damage38", 17);

            // Group 39 is the last one written; no key with a higher suffix is set by this script,
            // because each group is written out by hand rather than generated in a loop.
            PlayerPrefs.SetFloat("speed39", 2.5f);
            PlayerPrefs.SetInt("hp39", 99);
            PlayerPrefs.SetInt("mb39", 101);
            PlayerPrefs.SetInt("damage39", 16);
        }
    }

        // Update is called once per frame
        void Update () {
	
	}
}
