/*
 * Handles clicks on trash pieces and bins for the Kvest task. Clicking a "musor"-tagged piece with
 * an empty hand sets musorvrukax and destroys the piece. Clicking a "trash"-tagged bin while
 * holding trash clears musorvrukax and decrements musorov. Both clicks need playernear, which
 * Update copies each frame from Interactive.trashnear on the Player.
 */
using UnityEngine;

public class OnMouseKvest : MonoBehaviour {
    public int musoronlevel;
    public Kvest kvestscript;
    public bool estmusor;
    public GameObject manager;
    public GameObject player;
    Interactive intscript;
    public GameObject sounds;
    public bool playernear = true;
    AudioSource aus;
    public AudioClip musorsound;
    public AudioClip pickmusor;
    void OnMouseDown()
    {
        if (this.gameObject.tag == "trash" && playernear == true)
        {
            if (kvestscript.musorvrukax == true)
            {
                aus.PlayOneShot(musorsound);
                kvestscript.musorvrukax = false;
                // Example: with musorov at 4, one pick-up and drop leaves 3. Kvest flags the day's
                // task done when it reaches 0.
                kvestscript.musorov--;
            }
            else
            {
                Debug.Log("У вас нет мусора");
            }
        }

        if (this.gameObject.tag == "musor" && playernear == true)
        {
            if (kvestscript.musorvrukax == false)
            {
                aus.PlayOneShot(pickmusor);
                kvestscript.musorvrukax = true;
                // The hand must be empty first, so only one piece can be carried at a time.
                Destroy(this.gameObject);
            }
            else
            {
                Debug.Log("У вас уже есть мусор");
            }
        }
    }

	// Use this for initialization
	void Start () {
        sounds = GameObject.FindGameObjectWithTag("sounds");
        aus = sounds.GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player");
        intscript = player.GetComponent<Interactive>();
        manager = GameObject.FindGameObjectWithTag("Manager");
        kvestscript = manager.GetComponent<Kvest>();
	}
	
	// Update is called once per frame
	void Update () {
        playernear = intscript.trashnear;
	}
}
