using UnityEngine;

public class XolodilnikOnMouse : MonoBehaviour {
    public bool playernear;
    /// <summary>
    /// Stops only the sound, and only when another script has set playernear.
    /// </summary>
    void OnMouseDown()
    {
        if(playernear == true)
        {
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
