// Stand-in for the ad plug-in's interstitial: no ad service is reached; showing prints a line and
// raises OnAdOpened on the instance.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	static AdmobVNTIS_Interstitial instance;
	public event System.Action OnAdOpened;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>The instance in the scene, or null when there is none.</summary>
	public static AdmobVNTIS_Interstitial _get ()
	{
		return instance;
	}

	public static void _showInterstitialImmediately ()
	{
		Debug.Log ("ad interstitial shown");
		if (instance != null && instance.OnAdOpened != null)
		{
			instance.OnAdOpened ();
		}
	}
}
