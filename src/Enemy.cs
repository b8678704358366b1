/*
 * Moves the enemy to a random spawn point five seconds after start. Each frame it casts a ray from
 * the centre of its own camera and, while follow is set, walks toward the player at one unit per
 * second. It turns to face the player on every frame.
 */
using UnityEngine;
using System.Collections;

public class Enemy : MonoBehaviour 
{
	public GameObject[] spawns = new GameObject[3];
	public int randomposition = 0;
	public Transform player;
	public bool follow;
	public Camera enemycamera;

	private IEnumerator SpawnTimer()
	{
		yield return new WaitForSeconds (5f);
		EnemySpawn ();
	}

	// Use this for initialization
	void Start ()
	{
		// Int Random.Range excludes the max, so every spawn point can be picked.
		randomposition = Random.Range (0, spawns.Length);
		// The enemy starts at the first spawn point; the randomly chosen point is applied only
		// when SpawnTimer fires.
		transform.position = spawns[0].transform.position;
		StartCoroutine ("SpawnTimer");
	}

	void EnemySpawn()
	{
		gameObject.transform.position = spawns[randomposition].transform.position;
		Debug.Log ("Спавн");
	}
	
	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;
		Ray ray = enemycamera.ScreenPointToRay (new Vector3(Screen.width / 2, Screen.height / 2, 0));
		Debug.DrawRay (ray.origin, ray.direction * 3, Color.red);
		if (Physics.Raycast (ray, out hit)) 
		{
			if (hit.collider.gameObject.tag == "" && hit.distance <= 10) 
				{
				Debug.Log ("что-то другое");
				follow = true;
				}
			if (hit.collider.gameObject.tag == "Player" && hit.distance <= 10) 
				{
				Debug.Log ("Враг заметил вас");
				follow = true;
				} 
			else 
				{
				follow = false;
				}
		}
		// A frame whose ray hits nothing leaves follow as it was on the previous frame.
		if (follow == true) 
		{
			transform.position = Vector3.MoveTowards(transform.position , player.transform.position , 1f*Time.deltaTime);
		}
		transform.LookAt (player);
	}
}
