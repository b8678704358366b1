/*
 * Plays one randomly chosen clip from sounds each time an object tagged Player enters this
 * trigger.
 */
using UnityEngine;

public class Creak : MonoBehaviour
{

	public AudioClip[] sounds;
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			audio.PlayOneShot (sounds [Random.Range (0, sounds.Length)]);
		}
		}

	void Start ()
	{
	
	}
	
	
	void Update ()
	{
	
	}
}
