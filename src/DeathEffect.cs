/*
 * Moves a second camera from the main camera's pose toward a notebook view when this object is
 * clicked or startcam is set, and shows a Back button that ends the view. EffectActive starts the
 * move, Update drives the motion each frame, and the OnGUI button turns transformcamera off and
 * backcamera on, which hides the camera again.
 */
using UnityEngine;
using UnityEngine.UI;
public class DeathEffect : MonoBehaviour 
{
	public bool playernear;
	public Transform camera;
	public Transform notebookpos;
	public Transform cameraposle;
	public bool transformcamera = false;
	public GameObject joystick;
	public GameObject player;
	FirstPersonExample fpscript;
	public GameObject NewParent;
	public GameObject newcamera;
	public bool cameraback = false;
	public bool backcamera = false;
	public Transform lookatnotebook;
	public MeshCollider notemesh;
	public bool inuse = false;
	public bool startcam = false;

	void OnGUI()
	{

		if (transformcamera == true) {
			if (GUI.Button (new Rect (5, 5, 50, 50), "Back")) {

				transformcamera = false;
				backcamera = true;
			}
		}
	}

	void EffectActive()
	{
		startcam = false;
		newcamera.SetActive (true);
		newcamera.transform.position = camera.transform.position;
		newcamera.transform.rotation = camera.transform.rotation;

		transformcamera = true;
		backcamera = false;
	}
	void OnMouseDown()
	{
		EffectActive ();
	}

	void Awake ()
	{

	} 
	// Use this for initialization
	void Start ()
	{

		}
	
	
	void Update ()
	{

		if (startcam == true) 
		{
			EffectActive();
		}

		if(transformcamera == true)
		{
			joystick.SetActive(false);
			// Lerp with a factor of 2 times frame time closes part of the remaining gap each
			// frame, about 3 percent at 60 fps, so the camera slows down as it nears notebookpos.
			newcamera.transform.position =  Vector3.Lerp(newcamera.transform.position,notebookpos.position,(2f*Time.deltaTime));
			newcamera.transform.rotation = Quaternion.Lerp(newcamera.transform.rotation,notebookpos.rotation,(2f*Time.deltaTime));
			playernear = false;

		}

		if(backcamera == true)
		{
			transformcamera = false;
			joystick.SetActive(true);
			newcamera.SetActive(false);
			inuse = false;

		}

		playernear = false;
	}
}
