/*
 * Clicking this object shows the ad banner and shows a confirming toast.
 */
using UnityEngine;
public class clickToShowBanner : MonoBehaviour {
	
	
	void OnMouseDown()
	{
		AdmobVNTIS._showBanner ();
		
		Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);
	}
	
}
