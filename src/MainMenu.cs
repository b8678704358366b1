/*
 * Runs the main menu: panel switching, quality levels, external links and starting a game. NewGame
 * saves day 1 and sets tonotebook. Update then glides the camera to the notebook and starts
 * toinstruction each frame. A held click after that wait hands over to toinstr, which moves the
 * camera to the instruction point. A held click after the next wait shows the loading panel and
 * loads scene 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

	public GameObject main;
	public GameObject options;
	public GameObject back;
	public GameObject selectday;
	public bool tonotebook;
	public bool toinstr;
	public GameObject camera;
	public GameObject notebookpoint;
	public GameObject instrpoint;
	public GameObject instcanvas;
	public GameObject loadingprogress;
	public GameObject taptocont;
	public GameObject twitter;

	AudioSource aus;
	public GameObject canvasobj;
	public AudioClip click;

	public void FullVersion()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.nightworker");
	}

	public void day1()
	{
		Application.LoadLevel (1);
		PlayerPrefs.SetInt ("loadday", 1);
		PlayerPrefs.Save ();
	}

	public void NewGame()
	{
		aus.PlayOneShot (click);
		tonotebook = true;
		PlayerPrefs.SetInt ("loadday", 1);
		PlayerPrefs.Save ();
	}

	public void Quality_Fastest()
	{
		UnityEngine.QualitySettings.SetQualityLevel (0);
	}
	public void Quality_Simple()
	{
		UnityEngine.QualitySettings.SetQualityLevel (2);
	}
	public void Quality_Fantastic()
	{
		UnityEngine.QualitySettings.SetQualityLevel (5);
	}

	public void OpenOptions()
	{
		main.SetActive (false);
		options.SetActive (true);
		back.SetActive (true);
	}

	public void Back()
	{
		options.SetActive (false);
		main.SetActive (true);
		back.SetActive (false);
		selectday.SetActive (false);
	}

	public void SelectDay()
	{
		main.SetActive (false);
		selectday.SetActive (true);
		back.SetActive (true);
		// Start reads this flag. Clearing it means the next menu load opens on the main panel
		// unless the flag is set to 1 again.
		PlayerPrefs.SetInt ("Win", 0);
		PlayerPrefs.Save ();
	}

	public void Twitter()
	{
		Application.OpenURL ("https://twitter.com/example_studio");
	}

	void Start ()
	{
		if (PlayerPrefs.GetInt ("Win") == 1)
		{
			SelectDay ();
		}
		aus = canvasobj.GetComponent<AudioSource> ();
	}

	IEnumerator toinstr2()
	{
		yield return new WaitForSeconds (2);
		instcanvas.SetActive (true);
		toinstrfun2 ();
	}

	IEnumerator toinstruction()
	{
		yield return new WaitForSeconds (10);
		taptocont.SetActive (true);
		toinstrfun ();
	}

	void toinstrfun()
	{
		Debug.Log ("123");
		// Each finished coroutine reads the button only once. Update starts a new coroutine every
		// frame, so after the first 10 seconds the button is polled every frame.
		if (Input.GetKey(KeyCode.Mouse0))
		{
			aus.PlayOneShot (click);
			toinstr = true;
			tonotebook = false;
		}
	}

	void toinstrfun2()
	{
		if (Input.GetKey(KeyCode.Mouse0))
		{
			instcanvas.SetActive (false);
			loadingprogress.SetActive (true);
			Application.LoadLevel (1);
		}
	}

	void Update ()
	{
		if (tonotebook)
		{
			main.SetActive (false);
			twitter.SetActive (false);
			// Slerp with t = deltaTime covers a fraction of the remaining gap each frame, so the
			// camera slows as it nears its target.
			camera.transform.position = Vector3.Slerp (camera.transform.position, notebookpoint.transform.position, 1f * Time.deltaTime);
			StartCoroutine ("toinstruction");
		}
		if (toinstr)
		{
			main.SetActive (false);
			camera.transform.position = Vector3.Slerp (camera.transform.position, instrpoint.transform.position, 1f * Time.deltaTime);
			StartCoroutine ("toinstr2");
			StopCoroutine ("toinstruction");
			taptocont.SetActive (false);
		}
	}
}
