/*
 * Zooms a second camera onto a notebook when it is clicked while playernear is true, and hides the
 * joystick. An on-screen Back button turns that camera off again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Notebook_OnMouse : MonoBehaviour {

    public bool playernear;

    public Transform camera;
    public Transform notebookpos;
    public Transform cameraposle;
    public bool transformcamera;

	public GameObject joystick;
    public GameObject player;

    public bool backcamera;
    public Transform lookatnotebook;

    private FirstPersonExample fpscript;

    public GameObject NewParent;
    public GameObject newcamera;
    public bool cameraback;
    public MeshCollider notemesh;

	public bool inuse;

	void OnGUI()
	{
		if (transformcamera)
		{
			if (GUI.Button(new Rect(5, 5, 50, 50), "Back"))
			{
				transformcamera = false;
				backcamera = true;
			}
		}
	}

    void OnMouseDown()
    {
        // This class never sets playernear true, and Update clears it every frame. A click
        // therefore counts only if other code set the flag earlier in the same frame.
        if (playernear)
        {
			inuse = true;
            newcamera.SetActive(true);
            // Copying the main camera's pose makes the zoom start from the player's current view.
            newcamera.transform.position = camera.transform.position;
            newcamera.transform.rotation = camera.transform.rotation;

            if (playernear)
            {
               transformcamera = true;
               backcamera = false;
            }
        }
    }
    void Awake()
    {

    }
	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
		if (transformcamera)
        {
			joystick.SetActive(false);
			newcamera.transform.position = Vector3.Lerp (newcamera.transform.position, notebookpos.position, 5f * Time.deltaTime);
            newcamera.transform.rotation = Quaternion.Lerp(newcamera.transform.rotation, notebookpos.rotation, 5f * Time.deltaTime);
            playernear = false;
        }
        if (backcamera)
        {
            // backcamera stays true until the next click, so these lines repeat every frame until
            // then.
            transformcamera = false;
			joystick.SetActive(true);
            newcamera.SetActive(false);
			inuse = false;
        }
        playernear = false;
	}
}
