/*
 * Tracks the player's energy, turns it into walking speed and places energy cans in the scene.
 * Start reads the saved day and calls SpawnEnergy, which puts one can at a random spot in each of
 * position groups 2 to 9. Every frame, Update drains energy, clamps it to 30–50 and divides it by
 * 20 to get a speed, which the following frame passes to FirstPersonExample. GetEnergetic adds 20
 * when a can is drunk.
 */
using UnityEngine;

public class Energy : MonoBehaviour {

    FirstPersonExample playerscript;
    public GameObject player;
    public float PlayerEnergy = 50;
    public float PlayerSpeed = 1;
    public int DayNumber = 1;
    public float timer;
	public GameObject[] kitchenposition;
    public GameObject[] kitchenposition2;
    public GameObject[] kitchenposition3;
    public GameObject[] kitchenposition4;
    public GameObject[] kitchenposition5;
    public GameObject[] kitchenposition6;
    public GameObject[] kitchenposition7;
    public GameObject[] kitchenposition8;
    public GameObject[] kitchenposition9;
	public GameObject banka;
    public int parametr = 2;
    public int randomposition;
    public float name;
    public bool proverka;
	public int kitchenrandom;
    public int kitchenrandom2;
    public int kitchenrandom3;
    public int kitchenrandom4;
    public int kitchenrandom5;
    public int kitchenrandom6;
    public int kitchenrandom7;
    public int kitchenrandom8;
    public int kitchenrandom9;

    // Use this for initialization
    void Start () 
    {
        // As in DayEnd, Kvest and ActivatePB, "loadday" 1 to 7 sets the day; any other value keeps it.
        if (PlayerPrefs.GetInt("loadday") >= 1 && PlayerPrefs.GetInt("loadday") <= 7) { DayNumber = PlayerPrefs.GetInt("loadday"); }
        SpawnEnergy();
    }

    public void SpawnEnergy()
    {
        // Each group needs at least one position. On an empty array, Random.Range(0, 0) returns 0
        // and the index throws.
        kitchenrandom2 = Random.Range(0, kitchenposition2.Length);
        GameObject banknew2 = (GameObject)Instantiate(banka, kitchenposition2[kitchenrandom2].transform.position, Quaternion.identity);
        // Parenting the can to the chosen spot makes it move with that spot.
        banknew2.transform.SetParent(kitchenposition2[kitchenrandom2].transform);

        kitchenrandom3 = Random.Range(0, kitchenposition3.Length);
        GameObject banknew3 = (GameObject)Instantiate(banka, kitchenposition3[kitchenrandom3].transform.position, Quaternion.identity);
        banknew3.transform.SetParent(kitchenposition3[kitchenrandom3].transform);

        kitchenrandom4 = Random.Range(0, kitchenposition4.Length);
        GameObject banknew4 = (GameObject)Instantiate(banka, kitchenposition4[kitchenrandom4].transform.position, Quaternion.identity);
        banknew4.transform.SetParent(kitchenposition4[kitchenrandom4].transform);

        kitchenrandom5 = Random.Range(0, kitchenposition5.Length);
        GameObject banknew5 = (GameObject)Instantiate(banka, kitchenposition5[kitchenrandom5].transform.position, Quaternion.identity);
        banknew5.transform.SetParent(kitchenposition5[kitchenrandom5].transform);

        kitchenrandom6 = Random.Range(0, kitchenposition6.Length);
        GameObject banknew6 = (GameObject)Instantiate(banka, kitchenposition6[kitchenrandom6].transform.position, Quaternion.identity);
        banknew6.transform.SetParent(kitchenposition6[kitchenrandom6].transform);

        kitchenrandom7 = Random.Range(0, kitchenposition7.Length);
        GameObject banknew7 = (GameObject)Instantiate(banka, kitchenposition7[kitchenrandom7].transform.position, Quaternion.identity);
        banknew7.transform.SetParent(kitchenposition7[kitchenrandom7].transform);

        kitchenrandom8 = Random.Range(0, kitchenposition8.Length);
        // Groups 8 and 9 take the spot's rotation; the other groups spawn with
        // Quaternion.identity.
        GameObject banknew8 = (GameObject)Instantiate(banka, kitchenposition8[kitchenrandom8].transform.position, kitchenposition8[kitchenrandom8].transform.rotation);
        banknew8.transform.SetParent(kitchenposition8[kitchenrandom8].transform);

        kitchenrandom9 = Random.Range(0, kitchenposition9.Length);
        GameObject banknew9 = (GameObject)Instantiate(banka, kitchenposition9[kitchenrandom9].transform.position, kitchenposition9[kitchenrandom9].transform.rotation);
        banknew9.transform.SetParent(kitchenposition9[kitchenrandom9].transform);

        if (DayNumber == 1)
        {
            // The first group gets a can only on day 1.
            for (int i = 0; i < 1; i++)
            {
                kitchenrandom = Random.Range(0, kitchenposition.Length);
                GameObject banknew = (GameObject)Instantiate(banka, kitchenposition[kitchenrandom].transform.position, Quaternion.identity);
                banknew.transform.SetParent(kitchenposition[kitchenrandom].transform);
            }
        }
    }

    public void GetEnergetic()
    {
        // There is no cap here. Update clamps the total to 50 on the next frame, so drinking at 40
        // energy ends at 50, not 60.
        PlayerEnergy += 20;
    }
    void EnergyToSpeed()
    {
    }

	// Update is called once per frame
	void Update () 
    {
        // The speed written here is the one computed in the previous frame, because PlayerSpeed is
        // recalculated further down.
        playerscript = player.GetComponent<FirstPersonExample>();
        playerscript.speed = PlayerSpeed;
        if (PlayerSpeed < 1.5)
        {
            PlayerSpeed = 1.5f;
        }
        if (PlayerSpeed > 2.5)
        {
            PlayerSpeed = 2.5f;
        }
        // For example, 50 energy gives a speed of 2.5 and 30 gives 1.5.
        PlayerSpeed = PlayerEnergy / 20;
        // Energy drains half a unit per second, so from the full 50 it reaches the floor of 30
        // after 40 seconds without drinking.
        PlayerEnergy -= Time.deltaTime / 2;
        if (PlayerEnergy > 50)
        {
            PlayerEnergy = 50;
        }
        if (PlayerEnergy < 30)
        {
            PlayerEnergy = 30;
        }
	}
}
