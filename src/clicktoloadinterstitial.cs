/*
 * Start subscribes callThisMethodWhenAdOpened to the interstitial's OnAdOpened, so a long toast
 * appears when an ad opens. Clicking this object shows an interstitial at once.
 */
using UnityEngine;
public class clicktoloadinterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		AdmobVNTIS_Interstitial instance = AdmobVNTIS_Interstitial._get();
		
		if (instance != null)
		{
			// If no instance exists at Start, the subscription is skipped and later ad openings
			// show no toast.
			instance.OnAdOpened += callThisMethodWhenAdOpened;
		}
		
	}
	void OnMouseDown()
	{
		AdmobVNTIS_Interstitial._showInterstitialImmediately();
	}
	void callThisMethodWhenAdOpened()
	{
		Toast.showText("this text show when AdOpened", Toast.LENGTH_LONG);
	}
}
