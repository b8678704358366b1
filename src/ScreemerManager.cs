/*
 * The first time the Player enters the trigger on the object named divanroom, plays manekensound
 * and spawns a maneken copy that is destroyed after one second. After that, manekenready blocks
 * repeats and screemertimer starts counting.
 */
using UnityEngine;
public class ScreemerManager : MonoBehaviour {
	public GameObject maneken;
	public bool manekenready;
	public float screemertimer;
	public AudioClip manekensound;

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") 
			{
			if (this.gameObject.name == "divanroom") 
				{
				if(manekenready == false)
					{
					audio.clip = manekensound;
					audio.Play();
					GameObject bm = (GameObject)Instantiate(maneken);
					manekenready = true;
					Destroy(bm, 1.0F);
				}
			}

		}
	}

	void Start ()
	{
	
	}

	
	void Update ()
	{
	if (manekenready == true) 
		{
		screemertimer += Time.deltaTime;
		}
	
	}
}
