using UnityEngine;

/// <summary>
/// The screen fade. Once fadeState is In, the texture covers the screen with an alpha that rises
/// from 0 to 1 over 2 seconds; disabled, it draws nothing.
/// </summary>
public class Zatemnenie : MonoBehaviour {

	public enum FadeState { Idle, In }
	public FadeState fadeState;
	public Texture fadetexture;
	public float alpha;

	void Update ()
	{
		if (fadeState == FadeState.In && alpha < 1)
		{
			alpha += Time.deltaTime / 2f;
		}
		if (alpha > 1)
		{
			alpha = 1;
		}
	}

	void OnGUI ()
	{
		if (fadeState == FadeState.In)
		{
			GUI.color = new Color (1, 1, 1, alpha);
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadetexture);
		}
	}
}
