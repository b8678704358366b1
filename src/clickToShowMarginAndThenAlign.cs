/*
 * Clicking sets the margins to 0.1 and 0, then applies one ALIGN_PARENT_BOTTOM rule and shows a
 * toast. Nothing happens when there is no AdmobVNTIS instance.
 */
using UnityEngine;
public class clickToShowMarginAndThenAlign : MonoBehaviour {
	void OnMouseDown()
	{
		AdmobVNTIS instance = AdmobVNTIS._get();
		
		if (instance != null)
		{
			instance.setMargins(0.1f,  0);
			// The count argument 1 matches the one-element array.
			instance.setRules(new AdmobVNTIS.Rules[1]{AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM},1);
			Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT);
		}
		
		
	}

}
