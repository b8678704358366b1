/*
 * Runs the trash-collection task for one day. On start it reads the saved day number, spawns that
 * day's pieces of trash at random points, and sets the count of pieces left to match. Each frame
 * it shows that count in a UI text and shows or hides the held-trash icon from musorvrukax. Once
 * the count reaches zero, it flags the DayEnd component on the same object. OnMouseKvest changes
 * musorvrukax and musorov as pieces are picked up and dropped, so the two scripts share that
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kvest : MonoBehaviour {

	/// <summary>
	/// random1 to random8 each hold the last index drawn for spawn group 1 to 8. They are written
	/// and read only inside CreateMusor.
	/// </summary>
	private int random1;
	private int random2;
	private int random3;
	private int random4;
	private int random5;
	private int random6;
	private int random7;
	private int random8;
    /// <summary>
    /// True while the player holds a piece of trash. OnMouseKvest clicks set and clear it, and
    /// Update reads it every frame to toggle rukaonmusor.
    /// </summary>
    public bool musorvrukax;
    public GameObject rukaonmusor;
    /// <summary>
    /// Pieces still to collect. CreateMusor overwrites the default 3 with the day's count, and
    /// OnMouseKvest decrements it on each drop into a bin. If the day number matches no branch, the
    /// default stays and no trash is spawned.
    /// </summary>
    public int musorov = 3;
	/// <summary>
	/// Float, but CreateMusor compares it with the exact whole numbers 1 to 7. DayManager assigns
	/// only whole values, so those equality tests can match.
	/// </summary>
	public float DayNumber = 1;
	public GameObject textobj;
    /// <summary>
    /// Eight groups of candidate spawn points. A day draws one point from each group it uses, so it
    /// never places two pieces from one group. Every group a day uses needs at least one entry,
    /// because Random.Range(0, 0) returns 0 and indexing an empty array throws.
    /// </summary>
    public GameObject[] trashspawnpoint1;
    public GameObject[] trashspawnpoint2;
    public GameObject[] trashspawnpoint3;
    public GameObject[] trashspawnpoint4;
    public GameObject[] trashspawnpoint5;
    public GameObject[] trashspawnpoint6;
    public GameObject[] trashspawnpoint7;
    public GameObject[] trashspawnpoint8;
    public GameObject musorprefab;
    void OnGUI()
    {

    }

    /// <summary>
    /// Spawns one musorprefab per group listed for the current day and sets musorov to that same
    /// number, so the counter matches the pieces placed. The branches are separate ifs, but their
    /// day values differ, so at most one runs. Example: day 4 uses groups 1, 2, 4, 5, 6 and 8,
    /// spawns six pieces and sets musorov to 6.
    /// </summary>
    void CreateMusor()
    {
		// Day 7 uses all eight groups, giving eight pieces.
		if(DayNumber == 7)
		{
			musorov = 8;
			// Integer Random.Range excludes its upper bound, so the index is always 0 to Length-1;
			// with 5 points it is one of 0 to 4. The drawn point supplies both position and
			// rotation.
			random1 = Random.Range(0,trashspawnpoint1.Length);
			Instantiate (musorprefab, trashspawnpoint1[random1].transform.position, trashspawnpoint1[random1].transform.rotation);
			random2 = Random.Range(0,trashspawnpoint2.Length);
			Instantiate (musorprefab, trashspawnpoint2[random2].transform.position, trashspawnpoint2[random2].transform.rotation);
			random3 = Random.Range(0,trashspawnpoint3.Length);
			Instantiate (musorprefab, trashspawnpoint3[random3].transform.position, trashspawnpoint3[random3].transform.rotation);
			random4 = Random.Range(0,trashspawnpoint4.Length);
			Instantiate (musorprefab, trashspawnpoint4[random4].transform.position, trashspawnpoint4[random4].transform.rotation);
			random5 = Random.Range(0,trashspawnpoint5.Length);
			Instantiate (musorprefab, trashspawnpoint5[random5].transform.position, trashspawnpoint5[random5].transform.rotation);
			random6 = Random.Range(0,trashspawnpoint6.Length);
			Instantiate (musorprefab, trashspawnpoint6[random6].transform.position, trashspawnpoint6[random6].transform.rotation);
			random7 = Random.Range(0,trashspawnpoint7.Length);
			Instantiate (musorprefab, trashspawnpoint7[random7].transform.position, trashspawnpoint7[random7].transform.rotation);
			random8 = Random.Range(0,trashspawnpoint8.Length);
			Instantiate (musorprefab, trashspawnpoint8[random8].transform.position, trashspawnpoint8[random8].transform.rotation);
		}
		// Day 6 skips only group 4, giving seven pieces.
		if(DayNumber == 6)
		{
			musorov = 7;
			random1 = Random.Range(0,trashspawnpoint1.Length);
			Instantiate (musorprefab, trashspawnpoint1[random1].transform.position, trashspawnpoint1[random1].transform.rotation);
			random2 = Random.Range(0,trashspawnpoint2.Length);
			Instantiate (musorprefab, trashspawnpoint2[random2].transform.position, trashspawnpoint2[random2].transform.rotation);
			random3 = Random.Range(0,trashspawnpoint3.Length);
			Instantiate (musorprefab, trashspawnpoint3[random3].transform.position, trashspawnpoint3[random3].transform.rotation);
			random5 = Random.Range(0,trashspawnpoint5.Length);
			Instantiate (musorprefab, trashspawnpoint5[random5].transform.position, trashspawnpoint5[random5].transform.rotation);
			random6 = Random.Range(0,trashspawnpoint6.Length);
			Instantiate (musorprefab, trashspawnpoint6[random6].transform.position, trashspawnpoint6[random6].transform.rotation);
			random7 = Random.Range(0,trashspawnpoint7.Length);
			Instantiate (musorprefab, trashspawnpoint7[random7].transform.position, trashspawnpoint7[random7].transform.rotation);
			random8 = Random.Range(0,trashspawnpoint8.Length);
			Instantiate (musorprefab, trashspawnpoint8[random8].transform.position, trashspawnpoint8[random8].transform.rotation);
		}
		// Day 5 uses groups 2 to 7, giving six pieces.
		if(DayNumber == 5)
		{
			musorov = 6;
			random2 = Random.Range(0,trashspawnpoint2.Length);
			Instantiate (musorprefab, trashspawnpoint2[random2].transform.position, trashspawnpoint2[random2].transform.rotation);
			random3 = Random.Range(0,trashspawnpoint3.Length);
			Instantiate (musorprefab, trashspawnpoint3[random3].transform.position, trashspawnpoint3[random3].transform.rotation);
			random4 = Random.Range(0,trashspawnpoint4.Length);
			Instantiate (musorprefab, trashspawnpoint4[random4].transform.position, trashspawnpoint4[random4].transform.rotation);
			random5 = Random.Range(0,trashspawnpoint5.Length);
			Instantiate (musorprefab, trashspawnpoint5[random5].transform.position, trashspawnpoint5[random5].transform.rotation);
			random6 = Random.Range(0,trashspawnpoint6.Length);
			Instantiate (musorprefab, trashspawnpoint6[random6].transform.position, trashspawnpoint6[random6].transform.rotation);
			random7 = Random.Range(0,trashspawnpoint7.Length);
			Instantiate (musorprefab, trashspawnpoint7[random7].transform.position, trashspawnpoint7[random7].transform.rotation);
		}
		if(DayNumber == 4)
		{
			musorov = 6;
			random1 = Random.Range(0,trashspawnpoint1.Length);
			Instantiate (musorprefab, trashspawnpoint1[random1].transform.position, trashspawnpoint1[random1].transform.rotation);
			random2 = Random.Range(0,trashspawnpoint2.Length);
			Instantiate (musorprefab, trashspawnpoint2[random2].transform.position, trashspawnpoint2[random2].transform.rotation);
			random4 = Random.Range(0,trashspawnpoint4.Length);
			Instantiate (musorprefab, trashspawnpoint4[random4].transform.position, trashspawnpoint4[random4].transform.rotation);
			random5 = Random.Range(0,trashspawnpoint5.Length);
			Instantiate (musorprefab, trashspawnpoint5[random5].transform.position, trashspawnpoint5[random5].transform.rotation);
			random6 = Random.Range(0,trashspawnpoint6.Length);
			Instantiate (musorprefab, trashspawnpoint6[random6].transform.position, trashspawnpoint6[random6].transform.rotation);
			random8 = Random.Range(0,trashspawnpoint8.Length);
			Instantiate (musorprefab, trashspawnpoint8[random8].transform.position, trashspawnpoint8[random8].transform.rotation);
		}
		// Day 3 uses groups 4 to 8, giving five pieces.
		if(DayNumber == 3)
		{
			musorov = 5;
			random4 = Random.Range(0,trashspawnpoint4.Length);
			Instantiate (musorprefab, trashspawnpoint4[random4].transform.position, trashspawnpoint4[random4].transform.rotation);
			random5 = Random.Range(0,trashspawnpoint5.Length);
			Instantiate (musorprefab, trashspawnpoint5[random5].transform.position, trashspawnpoint5[random5].transform.rotation);
			random6 = Random.Range(0,trashspawnpoint6.Length);
			Instantiate (musorprefab, trashspawnpoint6[random6].transform.position, trashspawnpoint6[random6].transform.rotation);
			random7 = Random.Range(0,trashspawnpoint7.Length);
			Instantiate (musorprefab, trashspawnpoint7[random7].transform.position, trashspawnpoint7[random7].transform.rotation);
			random8 = Random.Range(0,trashspawnpoint8.Length);
			Instantiate (musorprefab, trashspawnpoint8[random8].transform.position, trashspawnpoint8[random8].transform.rotation);
		}
		// Day 2 uses groups 2, 5, 6, 7 and 8, giving five pieces.
		if(DayNumber == 2)
		{
			musorov = 5;
			random2 = Random.Range(0,trashspawnpoint2.Length);
			Instantiate (musorprefab, trashspawnpoint2[random2].transform.position, trashspawnpoint2[random2].transform.rotation);
			random5 = Random.Range(0,trashspawnpoint5.Length);
			Instantiate (musorprefab, trashspawnpoint5[random5].transform.position, trashspawnpoint5[random5].transform.rotation);
			random6 = Random.Range(0,trashspawnpoint6.Length);
			Instantiate (musorprefab, trashspawnpoint6[random6].transform.position, trashspawnpoint6[random6].transform.rotation);
			random7 = Random.Range(0,trashspawnpoint7.Length);
			Instantiate (musorprefab, trashspawnpoint7[random7].transform.position, trashspawnpoint7[random7].transform.rotation);
			random8 = Random.Range(0,trashspawnpoint8.Length);
			Instantiate (musorprefab, trashspawnpoint8[random8].transform.position, trashspawnpoint8[random8].transform.rotation);
		}
		// Day 1 uses the odd groups 1, 3, 5 and 7, giving four pieces.
		if(DayNumber == 1)
		{
			musorov = 4;
			random1 = Random.Range(0,trashspawnpoint1.Length);
			Instantiate (musorprefab, trashspawnpoint1[random1].transform.position, trashspawnpoint1[random1].transform.rotation);
			random3 = Random.Range(0,trashspawnpoint3.Length);
			Instantiate (musorprefab, trashspawnpoint3[random3].transform.position, trashspawnpoint3[random3].transform.rotation);
			random5 = Random.Range(0,trashspawnpoint5.Length);
			Instantiate (musorprefab, trashspawnpoint5[random5].transform.position, trashspawnpoint5[random5].transform.rotation);
			random7 = Random.Range(0,trashspawnpoint7.Length);
			Instantiate (musorprefab, trashspawnpoint7[random7].transform.position, trashspawnpoint7[random7].transform.rotation);

		}
    }
	/// <summary>
	/// DayManager must run first, or the spawn branch is picked from the inspector value of
	/// DayNumber.
	/// </summary>
	void Start()
    {
		DayManager();
        CreateMusor();
    }

    /// <summary>
    /// Copies the saved "loadday" preference into DayNumber when it is 1 to 7. Any other stored
    /// value, including the 0 that GetInt returns for a missing key, leaves DayNumber as it was.
    /// </summary>
    void DayManager()
    {
        if(PlayerPrefs.GetInt("loadday")==1)
        { DayNumber = 1f;}
        if(PlayerPrefs.GetInt("loadday")==2)
        { DayNumber = 2f;}
        if(PlayerPrefs.GetInt("loadday")==3)
        { DayNumber = 3f;}
		if(PlayerPrefs.GetInt("loadday")==4)
		{ DayNumber = 4f;}
		if(PlayerPrefs.GetInt("loadday")==5)
		{ DayNumber = 5f;}
		if(PlayerPrefs.GetInt("loadday")==6)
		{ DayNumber = 6f;}
		if(PlayerPrefs.GetInt("loadday")==7)
		{ DayNumber = 7f;}
    }

    /// <summary>
    /// Both references are fetched again with GetComponent inside Update rather than cached once.
    /// </summary>
    DayEnd dayendscript;
    Text textmsg;
	// Update is called once per frame
	void Update () 
	{
        // Icon visibility is recomputed from musorvrukax every frame, so other scripts only need
        // to change the flag.
        if (musorvrukax) { rukaonmusor.SetActive(true); }
		else { rukaonmusor.SetActive(false); } // икона мусора в руке
        textmsg = textobj.GetComponent<Text>();
        // Concatenating with an empty string turns the int into display text; a count of 3 shows
        // "3".
        textmsg.text = "" + musorov;
        // Holds on every frame once the count is zero, so the log line and the DayEnd flag repeat
        // each frame. DayEnd must be on this same GameObject, or GetComponent returns null and the
        // assignment throws.
        if (musorov == 0)
        {
            Debug.Log("Весь мусор собран");
			dayendscript = this.gameObject.GetComponent<DayEnd>();
            dayendscript.musorsobran = true;
        }
	}
}
