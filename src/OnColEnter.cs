using UnityEngine;

public class OnColEnter : MonoBehaviour {
    public GameObject player;
    Energy enscript;
	public Transform[] newpos;
	public GameObject banka;
    /// <summary>
    /// Removes this object when it touches anything tagged "energy"; the tag match is
    /// case-sensitive.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "energy")
        {
            Destroy(gameObject);
        }
    }
	// Use this for initialization
	void Start () {
        player = GameObject.FindGameObjectWithTag("Player");
        enscript = player.GetComponent<Energy>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
