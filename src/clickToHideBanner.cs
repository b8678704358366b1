/*
 * Clicking this object hides the ad banner and shows a confirming toast.
 */
using UnityEngine;
public class clickToHideBanner : MonoBehaviour {
	
	
	void OnMouseDown()
	{
		AdmobVNTIS._hideBanner ();
		
		
		Toast.showText("You've just clicked hideBanner", Toast.LENGTH_SHORT);
	}
	
}
