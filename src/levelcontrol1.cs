using UnityEngine;

/// <summary>
/// Level screen: the stage locks, taken away once "open all stages" is bought.
/// </summary>
public class levelcontrol1 : MonoBehaviour {
	
	public bool onoffA;			// true while the settings panel is open over this screen
	public Transform stageLocks;
	
	// Use this for initialization
	void Start () {
		if(PreviewLabs.PlayerPrefs.GetInt("openall") == 1)
		{
			stageOpen();
		}
	}
	
	public void stageOpen()
	{
		// Locks are moved out of view, as the panels are hidden.
		stageLocks.position = new Vector3(0f, -500f, -7f);
	}
}
