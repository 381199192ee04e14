using UnityEngine;

/// <summary>
/// Plays the "background" clip on bg when the next button is tapped.
/// </summary>
public class backanim : MonoBehaviour {
	
	public UIButton nextbutton;
	public GameObject bg;
		// Use this for initialization
	void Start () {
		nextbutton.AddInputDelegate(ICnext);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void ICnext(ref POINTER_INFO ptr)
	{
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			// Needs an Animation component on bg that holds a clip named "background".
			bg.animation.Play("background");
		}
	}
}
