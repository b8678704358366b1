/*
 * Opens and closes furniture parts when clicked from within 2 units, choosing the motion by tag.
 * "yashikdver" turns about local Z, "yashik" slides by -0.8 on local Y, and "yashik_new" slides by
 * -0.8 on local X. A click flips open through ChangeState, and Update eases toward the matching
 * target every frame.
 */
using UnityEngine;

public class OnMouseNew : MonoBehaviour {

    public bool playernear;

    public bool open;
    public float angleopen = 90f;
    public float numberoepen = 2f;
    public float angleclose;
    public float numblerclose = 2f;
    public bool click;

    public float startpos;
    public float startposclose;
    public float startposnew;
    public float startposclosenew;

    public GameObject player;
    AudioSource aus;
    public GameObject sounds;
    public AudioClip creak1;
    public AudioClip drawler1;

    public void ChangeState()
    {
        // Flipping the flag is all that is needed, because Update picks up the new target on the
        // next frame.
        open = !open;
        playernear = false;
    }

    void OnMouseDown()
    {
       
		if (Vector3.Distance (gameObject.transform.position, player.transform.position) < 2)
		{
			playernear = true;
		}
        if (playernear)
        {
            ChangeState(); 
            aus.PlayOneShot(creak1, 0.5f);
            // Plain doors leave the shared source's pitch at 2; drawers reset it to 1 after
            // playing their extra clip.
            aus.pitch = 2;
            if (gameObject.tag == "yashik")
            {
                aus.PlayOneShot(drawler1, 0.8f);
                aus.pitch = 1;
            }
            if (gameObject.tag == "yashik_new")
            {
                aus.PlayOneShot(drawler1, 0.8f);
                aus.pitch = 1;
            }
        }
    }

    // Use this for initialization
    void Start () 
    {
        sounds = GameObject.FindGameObjectWithTag("sounds");
        aus = sounds.GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player");

        // The closed positions are recorded only once, so the part has to start closed. The open
        // targets are 0.8 lower on Y or on X.
        startpos = transform.localPosition.y - 0.8f;
        startposclose = transform.localPosition.y;
        
        startposnew = transform.localPosition.x - 0.8f;
        startposclosenew = transform.localPosition.x;
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (gameObject.tag == "yashikdver")
        {
            if (open)
            {
                Quaternion tempangle = Quaternion.Euler(0, 0, angleopen);
                // angleclose defaults to 0, so a closed door returns to zero local rotation unless
                // the inspector sets another angle.
                transform.localRotation = Quaternion.Slerp(transform.localRotation, tempangle, 2 * Time.deltaTime);
                playernear = false;
            }
            else
            {
                Quaternion tempangleclose = Quaternion.Euler(0, 0, angleclose);
                transform.localRotation = Quaternion.Slerp(transform.localRotation, tempangleclose, 2 * Time.deltaTime);
                playernear = false;
            }
        }

        if (gameObject.tag == "yashik")
        {
            if (open)
            {
                // Lerp with 3 * deltaTime closes part of the gap each frame. At 60 fps, a drawer
                // opening from y = 1.0 toward 0.2 first moves to about 0.96.
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, startpos, transform.localPosition.z), 3 * Time.deltaTime);
                playernear = false;
            }
            else
            {
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, startposclose, transform.localPosition.z), 3 * Time.deltaTime);
                playernear = false;
            }
        }

        if (gameObject.tag == "yashik_new")
        {
            if (open)
            {
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(startposnew, transform.localPosition.y, transform.localPosition.z), 3 * Time.deltaTime);
                playernear = false;
            }
            else
            {
                transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(startposclosenew, transform.localPosition.y, transform.localPosition.z), 3 * Time.deltaTime);
                playernear = false;
            }
        }
	}
}
