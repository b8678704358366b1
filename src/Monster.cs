/*
 * Watches the shared noise level and, on any frame where it exceeds 99, starts a timed scare
 * sequence that ends by reloading scene 0. Start takes DayEnd, Zatemnenie and NoiseLevel from the
 * manager object.
 */
using UnityEngine;
using System.Collections;

public class Monster : MonoBehaviour {

    public GameObject manager;
	NoiseLevel noiselevel;
	public float monsternoise;
	public AudioClip soudn1;
	public bool soundplay;
    public bool blocked;
	public GameObject monsterobj;
	public Zatemnenie ztscript;
	public GameObject gameover;
	public DayEnd dayscript;
	// Use this for initialization
	void Start () {
        dayscript = manager.GetComponent<DayEnd>();
		ztscript = manager.GetComponent<Zatemnenie>();
		noiselevel = manager.GetComponent<NoiseLevel>();
	}
	/// <summary>
	/// Steps run 2 s, 1.5 s, 3 s and 2 s apart: show the monster and zero the DayEnd timer, start
	/// the fade, disable the fade script and show gameover, then load the level.
	/// </summary>
	IEnumerator ScreemerMonster()
	{
			yield return new WaitForSeconds(2);
			monsterobj.SetActive(true);
			dayscript.timer = 0;
			yield return new WaitForSeconds(1.5f);
			ztscript.fadeState = Zatemnenie.FadeState.In;
			yield return new WaitForSeconds(3f);
			ztscript.enabled = false;
			gameover.SetActive(true);
			yield return new WaitForSeconds(2);
			Application.LoadLevel(0);
	}
	// Update is called once per frame
		void Update () {
		monsternoise = noiselevel.noise;
		if (monsternoise > 99) {
			StartCoroutine("ScreemerMonster");
		}
	}
}
