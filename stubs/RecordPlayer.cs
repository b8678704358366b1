// Stand-in for the record-player model's script: while recordPlayerActive is true, the object
// turns about its up axis.
using UnityEngine;

public class RecordPlayer : MonoBehaviour
{
	public bool recordPlayerActive;
	const float degreesPerSecond = 200f;

	void Update ()
	{
		if (recordPlayerActive)
		{
			transform.rotation = transform.rotation * Quaternion.Euler (0, degreesPerSecond * Time.deltaTime, 0);
		}
	}
}
