// Stand-in for the touch-joystick first-person controller asset: while enabled, it walks its
// object forward at speed times the joystick's forward push (Input.GetAxis("Vertical")).
using UnityEngine;

public class FirstPersonExample : MonoBehaviour
{
	public float speed;

	void Update ()
	{
		GetComponent<CharacterController> ().Move (transform.forward * (speed * Input.GetAxis ("Vertical") * Time.deltaTime));
	}
}
