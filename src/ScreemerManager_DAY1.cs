/*
 * Start and Update are empty, so this component adds no behaviour.
 */
using UnityEngine;

public class ScreemerManager_DAY1 : MonoBehaviour 
{



	void Start ()
	{

	}
	

	void Update ()
	{
	
	}
}
