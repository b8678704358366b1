using UnityEngine;

public class TeaOnMouse : MonoBehaviour {
    public bool playernear;
    public GameObject particle;

     /// <summary>
     /// Stops only the effect and the sound; the noise meter is left unchanged. Needs an
     /// AudioSource.
     /// </summary>
     void OnMouseDown()
    {
        if (playernear == true)
        {
            particle.particleSystem.Stop();
            audio.Stop();
        }
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
