// Stand-in for the ad plug-in's banner: no ad service is reached; each call prints what it does.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	static AdmobVNTIS instance;
	public float marginX, marginY;
	public Rules[] rules;

	void Awake ()
	{
		instance = this;
	}

	/// <summary>The instance in the scene, or null when there is none.</summary>
	public static AdmobVNTIS _get ()
	{
		return instance;
	}

	public static void _showBanner ()
	{
		Debug.Log ("ad banner shown");
	}

	public static void _hideBanner ()
	{
		Debug.Log ("ad banner hidden");
	}

	public void setMargins (float x, float y)
	{
		marginX = x;
		marginY = y;
		Debug.Log ("ad margins " + x + ", " + y);
	}

	public void setRules (Rules[] rules, int count)
	{
		this.rules = rules;
		Debug.Log ("ad rules " + string.Join (", ", rules) + " (" + count + ")");
	}
}
