/*
 * Switches on the "pribor"-tagged objects one at a time, with a wait whose length depends on the
 * saved day. Start reads the day from PlayerPrefs. RandomManager then draws a wait and an index
 * and starts the RandomTime coroutine. After the wait, that coroutine calls ActivatePribors, which
 * sets activate and sendnoise on the chosen object's NaOBJ and calls RandomManager again, so each
 * switch-on schedules the next.
 */
using UnityEngine;
using System.Collections;

public class ActivatePB : MonoBehaviour {

    public int DayNumber;
    public float Timer;
    public GameObject[] allpribors;
    float randomnumber;
    public int randomobj;
    public bool activateobj;
    public GameObject finishobj;
    NaOBJ objscript;
    DayEnd endscript;

    void ActivatePribors()
    {
        if (activateobj)
        {
            // randomobj is set to 0 to 9 by both draws in this class, because integer Random.Range
            // excludes its upper bound.
            finishobj = allpribors[randomobj];
            Debug.Log(randomobj);
            objscript = finishobj.GetComponent<NaOBJ>();
            if (!objscript.activate)
            {
                objscript.activate = true;
                objscript.sendnoise = true;
                // Clearing the flag here stops the retry block below from running after a
                // successful switch-on.
                activateobj = false;
                RandomManager();
            }
            // If the picked object was already on, another index is drawn and tried again while some
            // object is still off; with every object on, the next wait is scheduled instead.
            if (objscript.activate && activateobj)
            {
                randomobj = Random.Range(0, 10);
                if (System.Array.Exists(allpribors, p => !p.GetComponent<NaOBJ>().activate)) { ActivatePribors(); } else { RandomManager(); }
            }
        }
    }

    IEnumerator RandomTime()
    {
        yield return new WaitForSeconds(randomnumber);
        Debug.Log("Прибор активен");
        activateobj = true;
        ActivatePribors();
    }

    void RandomManager()
    {
        if (DayNumber == 1)
        {
            // Day 1 waits 25 to 29 seconds, because the upper bound is excluded. Day 5's range
            // (21, 22) always gives 21. Day 7 gives 15 to 19. A DayNumber outside 1 to 7 matches
            // no branch, so no coroutine starts and nothing is ever switched on.
            randomnumber = Random.Range(25, 30);
            randomobj = Random.Range(0, 10);
            StartCoroutine("RandomTime");
        }
        if (DayNumber == 2)
        {
            randomnumber = Random.Range(24, 28);
            randomobj = Random.Range(0, 10);
            StartCoroutine("RandomTime");
        }
        if (DayNumber == 3)
        {
            randomnumber = Random.Range(23, 26);
            randomobj = Random.Range(0, 10);
            StartCoroutine("RandomTime");
        }
        if (DayNumber == 4)
        {
            randomnumber = Random.Range(22, 24);
            randomobj = Random.Range(0, 10);
            StartCoroutine("RandomTime");
        }
        if (DayNumber == 5)
        {
            randomnumber = Random.Range(21, 22);
            randomobj = Random.Range(0, 10);
            StartCoroutine("RandomTime");
        }
        if (DayNumber == 6)
        {
            randomnumber = Random.Range(17, 20);
            randomobj = Random.Range(0, 10);
            StartCoroutine("RandomTime");
        }
        if (DayNumber == 7)
        {
            randomnumber = Random.Range(15, 20);
            randomobj = Random.Range(0, 10);
            StartCoroutine("RandomTime");
        }
    }

    void DayManager()
    {
        // A "loadday" outside 1 to 7 leaves DayNumber at its inspector value.
        if (PlayerPrefs.GetInt("loadday") == 1)
        {
            DayNumber = 1;
        }
        if (PlayerPrefs.GetInt("loadday") == 2)
        {
            DayNumber = 2;
        }
        if (PlayerPrefs.GetInt("loadday") == 3)
        {
            DayNumber = 3;
        }
        if (PlayerPrefs.GetInt("loadday") == 4)
        {
            DayNumber = 4;
        }
        if (PlayerPrefs.GetInt("loadday") == 5)
        {
            DayNumber = 5;
        }
        if (PlayerPrefs.GetInt("loadday") == 6)
        {
            DayNumber = 6;
        }
        if (PlayerPrefs.GetInt("loadday") == 7)
        {
            DayNumber = 7;
        }
    }
	// Use this for initialization
	public void Start () 
    {
        DayManager();
        RandomManager();
        // This is filled after RandomManager has already started the timer. The shortest wait is
        // 15 seconds, so the array is set before RandomTime first reads it.
        allpribors = GameObject.FindGameObjectsWithTag("pribor");
	}
	
	// Update is called once per frame
	void Update () 
    {

	}
}
