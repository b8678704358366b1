/*
 * Casts a ray each frame from the centre of the camera's screen. For tagged objects within 2
 * units, it sets that object's playernear flag and turns on the hand icon that OnGUI draws. A
 * notebook counts only when it is not in use, pribor only when its NaOBJ is activated, and trash
 * only while the quest script reports musorvrukax. Musor also sets trashnear.
 */
using UnityEngine;

public class Interactive : MonoBehaviour 
{
	public Texture rukatexture;
	public bool rukaactive =false;
	public bool trashnear = false;
	public Camera camera;
	void Start () 
	{

	}

	void OnGUI()
	{
		if (rukaactive == true) 
		{
			// Subtracting 25, half of the 50-pixel size, centres the icon on the screen.
			GUI.DrawTexture (new Rect (Screen.width / 2 - 25 , Screen.height / 2 - 25 , 50 ,50), rukatexture); 
		}
	}

	// Update is called once per frame
	void Update ()
	{
		RaycastHit hit;
		Ray ray = camera.ScreenPointToRay (new Vector3(Screen.width / 2, Screen.height / 2, 0));
		Debug.DrawRay (ray.origin, ray.direction * 3, Color.cyan);
		if (Physics.Raycast (ray, out hit)) 
		{

			if(hit.collider.gameObject.tag == "notebook" && hit.distance<= 2.0f)
			{
				if(hit.collider.gameObject.GetComponent<Notebook_OnMouse>().inuse == false)
				{
					hit.collider.gameObject.GetComponent<Notebook_OnMouse>().playernear = true;
					rukaactive = true;
				}
			}
		}
		else
		{
			// With no hit the icon is hidden and the tag checks below are skipped, because hit
			// holds no collider.
			rukaactive = false;
			return;
		}

		// This else clears rukaactive unless the notebook check set it in this frame; the later
		// checks win, so their order matters.
		if (hit.collider.gameObject.tag == "pribor" && hit.distance <= 2.0f && hit.collider.gameObject.GetComponent<NaOBJ> ().activate == true) 
		{
			rukaactive = true;
			hit.collider.gameObject.GetComponent<NaOBJ>().playernear = true;
		}
		else if (hit.collider.gameObject.tag != "notebook" || !hit.collider.gameObject.GetComponent<Notebook_OnMouse>().playernear) {
			rukaactive = false;		}

		if (hit.collider.gameObject.tag == "trash" && hit.distance <= 2.0f && hit.collider.gameObject.GetComponent<OnMouseKvest> ().kvestscript.musorvrukax == true) 
		{
			hit.collider.gameObject.GetComponent<OnMouseKvest>().playernear = true;
			rukaactive = true;		}


		if (hit.collider.gameObject.tag == "musor" && hit.distance <= 2.0f) 
		{
			hit.collider.gameObject.GetComponent<OnMouseKvest>().playernear = true;
			trashnear = true;
			rukaactive = true;
				}
		else 
		{
			trashnear = false;
		}
	}
}
