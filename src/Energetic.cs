/*
 * Lets the player drink an energy can by clicking it from within 2 units. The player's Energy gets
 * its boost, the can is destroyed, and both clips play on the shared "sounds" AudioSource.
 */
using UnityEngine;

public class Energetic : MonoBehaviour {

    public GameObject player;
    Energy energysc;
    AudioSource aus;
    public GameObject sounds;
    public AudioClip openbanka;
    public AudioClip drinksound;
    void OnMouseDown()
    {
        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
        {
            energysc.GetEnergetic();
            Destroy(gameObject);
            // The clips play on another object's source, so destroying the can does not silence
            // them.
            aus.PlayOneShot(openbanka);
            aus.PlayOneShot(drinksound);
        }
    }

	// Use this for initialization
	void Start () 
    {
        sounds = GameObject.FindGameObjectWithTag("sounds");
        aus = sounds.GetComponent<AudioSource>();
        player = GameObject.FindGameObjectWithTag("Player");
        energysc = player.GetComponent<Energy>();
	}
	
	// Update is called once per frame
	void Update () 
    {

	}
}
