/*
 * Runs a timed day: timer adds frame time, ticktock switches on after 220 seconds and the day ends
 * at 240 seconds. The outcome depends on musorsobran. A win unlocks the next day in PlayerPrefs.
 * Either outcome shows a message, stops the monster's coroutines and the player's controls, then
 * starts Lose, which fades out and reloads scene 0. Start must run first, because Update relies on
 * the components it caches.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 
public class DayEnd : MonoBehaviour 
{
	public GameObject bell;
	public GameObject ticktock;
	public int DayNumber;
	public float timer = 0.0f;
	public bool youwin = false;
	public GameObject wintext;
	public bool musorsobran = false;
	public GameObject losetext;
	public GameObject textobj;
	public GameObject joystick;
	public FirstPersonExample fpescript;
	public GameObject player;
	private Monster monsterscript;
	public GameObject monsterobj;
	public Zatemnenie ztscript;
	private CharacterController playercon;
	public int GetDay;

	/// <summary>
	/// Copies the saved loadday value into DayNumber only when it is 1 to 7. Any other value,
	/// including the 0 that PlayerPrefs returns for a missing key, keeps the DayNumber set in the
	/// inspector.
	/// </summary>
	void DayManager()
	{
		if (PlayerPrefs.GetInt ("loadday") == 1) 
		{
			DayNumber = 1;
		}
		if (PlayerPrefs.GetInt ("loadday") == 2) 
		{
			DayNumber = 2;
		}
		if (PlayerPrefs.GetInt ("loadday") == 3) 
		{
			DayNumber = 3;
		}
		if (PlayerPrefs.GetInt ("loadday") == 4) 
		{
			DayNumber = 4;
		}
		if (PlayerPrefs.GetInt ("loadday") == 5) 
		{
			DayNumber = 5;
		}
		if (PlayerPrefs.GetInt ("loadday") == 6) 
		{
			DayNumber = 6;
		}
		if (PlayerPrefs.GetInt ("loadday") == 7) 
		{
			DayNumber = 7;
		}
	}


	private Text textmessage;

	// Use this for initialization
	void Start ()
	{
		DayManager ();
		player = GameObject.FindGameObjectWithTag ("Player");
		ztscript = this.gameObject.GetComponent<Zatemnenie>();
		monsterscript = monsterobj.GetComponent<Monster> ();
		fpescript = player.GetComponent<FirstPersonExample> ();
		textmessage = textobj.GetComponent<Text> ();
		playercon = player.GetComponent<CharacterController> ();

		
	}

	/// <summary>
	/// Sets the unlock flag for the day after DayNumber, so day 3 sets UnlockDay4. Day 7, or any
	/// value outside 1 to 6, saves nothing.
	/// </summary>
	void SaveProgress()
	{
		if (DayNumber == 1) 
			{
			PlayerPrefs.SetInt("UnlockDay2",1);
			PlayerPrefs.Save();
		}
		if (DayNumber == 2) 
		{
			PlayerPrefs.SetInt("UnlockDay3",1);
			PlayerPrefs.Save();
		}
		if (DayNumber == 3) 
		{
			PlayerPrefs.SetInt("UnlockDay4",1);
			PlayerPrefs.Save();
		}
		if (DayNumber == 4) 
		{
			PlayerPrefs.SetInt("UnlockDay5",1);
			PlayerPrefs.Save();
		}
		if (DayNumber == 5) 
		{
			PlayerPrefs.SetInt("UnlockDay6",1);
			PlayerPrefs.Save();
		}

		if (DayNumber == 6) 
		{
			PlayerPrefs.SetInt("UnlockDay7",1);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Used by both outcomes: it waits 3 seconds while the message shows, switches the fade to In,
	/// waits 3 more seconds, then loads scene index 0.
	/// </summary>
	IEnumerator Lose()
	{
		yield return new WaitForSeconds (3.0f);
		ztscript.fadeState = Zatemnenie.FadeState.In;
		yield return new WaitForSeconds (3.0f);
		Application.LoadLevel(0);
	}

	// Update is called once per frame
	void Update ()
	{

		timer += Time.deltaTime;

		if (timer > 220.0f) 
		{
			ticktock.SetActive (true);
		}

		if (timer > 240.0f) 
		{
			// Clamping holds timer at 240, above both thresholds, so this end-of-day block runs
			// again on every later frame until the scene changes.
			timer = 240.0f;

			if (musorsobran == true) 
			{
				
				SaveProgress();
				bell.SetActive (true);
				ticktock.SetActive (false);
				textmessage.text = "That's it for today, \nexcellent work.";
				PlayerPrefs.SetInt("Win",1);
				PlayerPrefs.Save();
				joystick.SetActive (false);

				monsterscript.StopAllCoroutines ();
				fpescript.enabled = false;
				StartCoroutine ("Lose");
				// This is checked after the first message is set, so on day 7 this text replaces
				// it in the same frame.
				if(DayNumber == 7)
				{
					textmessage.text = "Excellent! \nAll the work is done, \nnow one can say good-bye to this house.";
				}
			}
			else 
			{
				bell.SetActive (true);
				ticktock.SetActive (false);
				Debug.Log ("");
				textmessage.text = "You did not collect all the garbage in time, \ntry again.";

				playercon.enabled = false;
				monsterscript.StopAllCoroutines ();
				fpescript.enabled = false;
				joystick.SetActive (false);
				player.audio.enabled = false;
				StartCoroutine ("Lose");
				
			}
		}
	}
}
