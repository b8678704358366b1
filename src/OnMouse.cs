/*
 * Opens or closes an animated object when it is clicked from within 2 units, by flipping the
 * Animator's "TapOnObject" bool, and plays a creak.
 */
using UnityEngine;

public class OnMouse : MonoBehaviour {

    public bool playernear;

    Animator animator;
    public GameObject player;
    public GameObject sounds;
	public AudioSource aus;
	public AudioClip creak;

    void OnMouseDown()
    {
        animator = GetComponent<Animator>();
		if (Vector3.Distance (gameObject.transform.position, player.transform.position) < 2)
		{
			playernear = true;
		}

        bool open = animator.GetBool("TapOnObject");
        if (playernear)
        {
            aus.PlayOneShot(creak, 0.5f);
            // Pitch is set on the shared "sounds" source, so it stays at 2 for whatever plays on
            // that source next.
            aus.pitch = 2;
            if (open)
            {
                animator.SetBool("TapOnObject", false);
            }
            else if (!open)
            {
                animator.SetBool("TapOnObject", true);
            }
        }
    }

    void Awake()
    {
        
    }

	// Use this for initialization
	void Start () 
    {
        sounds = GameObject.FindGameObjectWithTag("sounds");
        aus = sounds.GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () 
    {
        // playernear is cleared every frame, so the distance is checked again on each click.
        playernear = false;
	}
}
