/*
 * Clicking applies the ALIGN_PARENT_LEFT and CENTER_VERTICAL rules to the banner and shows a
 * toast, if an AdmobVNTIS instance exists.
 */
using UnityEngine;
public class clickToShowRules : MonoBehaviour {
	
	void OnMouseDown()
	{
		AdmobVNTIS instance = AdmobVNTIS._get();
		
		if (instance != null)
		{
			// The count argument 2 matches the array length.
			instance.setRules(new AdmobVNTIS.Rules[2]{AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL},2);
			Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);
		}
		
		
	}

}
