/*
 * One script drives every noisy household device and picks its behaviour by the GameObject's name
 * in Update. Two flags are set from outside. sendnoise adds Noise_Level once to the shared
 * NoiseLevel on the object tagged Manager, and activate turns on the device's sound, particles or
 * animation. Turning a device on sets blocked, which stops further noise. A click while playernear
 * subtracts Noise_Level again, clears activate and blocked, and plays OffSound.
 */
using UnityEngine;

public class NaOBJ : MonoBehaviour {
	public bool activate;
	public ParticleSystem teaparticle;
	/// <summary>
	/// Cleared at the start of every Update, so a click counts only if another component sets it
	/// true again each frame.
	/// </summary>
	public bool playernear = false;
	public GameObject pianoplane; 
    Animator animator;
    public AudioClip OffSound;
    public GameObject MainSound;
    NoiseLevel noiselevel;
    public GameObject managerobj;
    /// <summary>
    /// One-shot request that Update clears in the same frame, either after adding Noise_Level or
    /// when the device is blocked. Noise is therefore added at most once per request.
    /// </summary>
    public bool sendnoise = false;
    public int Noise_Level;
    /// <summary>
    /// Set when the device turns on. While it is true, sendnoise requests are dropped instead of
    /// adding noise. OnMouseDown clears it.
    /// </summary>
    public bool blocked;
    public GameObject tvnoise;
    RecordPlayer recordplayer;

    public ParticleSystem waterparticle;
    public ParticleSystem brizgiparticle;
    // Use this for initialization
	void Start () {

        recordplayer = this.gameObject.GetComponent<RecordPlayer>();
        managerobj = GameObject.FindGameObjectWithTag("Manager");
        noiselevel = managerobj.GetComponent<NoiseLevel>();
    }
	/// <summary>
	/// Undoes the device's noise. Example: with Noise_Level 20 and noise 70, a click leaves noise
	/// at 50. Because activate is now false, the device's branch in Update switches it off on the
	/// next frame.
	/// </summary>
	void OnMouseDown()
	{
		if(playernear == true)
		{
            noiselevel.noise -= Noise_Level;
            activate = false; blocked = false;
            // Plays through the legacy audio shortcut, which is this object's AudioSource.
            audio.PlayOneShot(OffSound);
        }
    }

	/// <summary>
	/// Only a branch whose name equals this object's name exactly runs. A name that matches none of
	/// them leaves Update doing nothing but clearing playernear.
	/// </summary>
	void Update () {
        playernear = false;
        if (gameObject.name == "tea")
        {
            // Each branch checks noise before it applies activate. In a frame where sendnoise and
            // activate are both true, noise is added once and then blocked is set.
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                teaparticle.particleSystem.Play();
                AudioSource audio = GetComponent<AudioSource>();
                audio.enabled = true;
                blocked = true; sendnoise = false;
            }
            if (activate == false)
            {
                teaparticle.particleSystem.Stop();
                AudioSource audio = GetComponent<AudioSource>();
                audio.enabled = false;
                playernear = false; sendnoise = false;
            }
        }

        if (gameObject.name == "tualet")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                MainSound.SetActive(true);
                waterparticle.particleSystem.Play();
                brizgiparticle.particleSystem.Play();
                blocked = true; sendnoise = false;
            }
            if (activate == false)
            {
                MainSound.SetActive(false);
                waterparticle.particleSystem.Stop();
                brizgiparticle.particleSystem.Stop();
                playernear = false; sendnoise = false;
            }
        }
        if (gameObject.name == "mobilephone")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                blocked = true; sendnoise = false;
                MainSound.SetActive(true);
            }
            if (activate == false)
            {
                MainSound.SetActive(false);
            }
        }
        if (gameObject.name == "record")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                blocked = true; sendnoise = false;
                MainSound.SetActive(true);
                // The record branch also flags the RecordPlayer fetched from this object in Start.
                recordplayer.recordPlayerActive = true;
            }
            if (activate == false)
            {
                MainSound.SetActive(false);
                recordplayer.recordPlayerActive = false;
            }
        }
        if (gameObject.name == "tv")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                tvnoise.SetActive(true);
                blocked = true; sendnoise = false;
                MainSound.SetActive(true);
            }
            if (activate == false)
            {
                tvnoise.SetActive(false);
                MainSound.SetActive(false);
            }
        }
        if (gameObject.name == "Printer")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                blocked = true; sendnoise = false;
                MainSound.SetActive(true);
            }
            if (activate == false)
            {
                MainSound.SetActive(false);
            }
        }
        if (gameObject.name == "pilesos")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                blocked = true; sendnoise = false;
                MainSound.SetActive(true);
            }
            if (activate == false)
            {
                MainSound.SetActive(false);
            }
        }
        // The fridge starts the legacy Animation component and enables its AudioSource every frame
        // while active. Otherwise it disables the source and stops the animation.
        if (gameObject.name == "xolodilnik")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                AudioSource audio = GetComponent<AudioSource>();
                animation.Play();
                audio.enabled = true;
                playernear = false; blocked = true; sendnoise = false;
            }
            else
            {
                AudioSource audio = GetComponent<AudioSource>();
                audio.enabled = false;
                animation.Stop();
            }
        }

        if (gameObject.name == "piano") // pianina
		{ if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
			if(activate == true)
			{ blocked = true; sendnoise = false;  MainSound.SetActive(true);
				// While active, the Animator is fetched again every frame. The else branch fetches
				// it only while still null, since Start never sets it.
				animator = pianoplane.GetComponent<Animator>();
				animator.SetBool("open_plane", true);
			}
			else
			{
				if (animator == null) { animator = pianoplane.GetComponent<Animator>(); }
				animator.SetBool("open_plane", false);
				MainSound.SetActive(false);
				playernear = false;
			}
		} // plane vstaet

        if(gameObject.name == "radio")
        {
            if (sendnoise == true && blocked == false)
            {
                noiselevel.noise += Noise_Level;
                sendnoise = false;
            }
            if (activate == true)
            {
                blocked = true; sendnoise = false;
                MainSound.SetActive(true);
            }
            else
            {
                MainSound.SetActive(false);
            }

        }
	}
}
