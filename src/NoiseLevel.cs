/*
 * Turns the shared noise value into feedback each frame. It eases the UI bar toward noise/100,
 * passes noise to the main door's animator, and above 200 stops every coroutine on ActivatePB.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoiseLevel : MonoBehaviour {

public float noise;
	public Image myimage;
    public Animator animator;
    public GameObject maindoor;
    public GameObject manager;
    ActivatePB apb;

	void OnGUI() 
	{
	}
    
	// Use this for initialization
	void Start () {
        apb = manager.GetComponent<ActivatePB>();
        animator = maindoor.GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
        if (noise > 200) { apb.StopAllCoroutines(); }
		Image slowimage = myimage.GetComponent<Image>();
        animator.SetFloat("noiseanim", noise);
		// With t = 3 × deltaTime, the bar closes about 5% of the gap per frame at 60 fps. A noise
		// of 50 aims for a half-filled bar.
		myimage.fillAmount = Mathf.Lerp(slowimage.fillAmount, noise / 100f, 3f * Time.deltaTime);  
		//уровень шума
	}
}
