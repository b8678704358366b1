/*
 * Clicking sets the banner margins to 0.3 and 0.3 and shows a toast, but only when an AdmobVNTIS
 * instance exists.
 */
using UnityEngine;
public class clickToShowMargin : MonoBehaviour {
	
	void OnMouseDown()
	{
		AdmobVNTIS instance = AdmobVNTIS._get();
		
		if (instance != null)
		{
			instance.setMargins(0.3f,  0.3f);
			Toast.showText("You've just clicked margin", Toast.LENGTH_SHORT);
		}
		
	
	}
	
}
