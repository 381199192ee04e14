using UnityEngine;

/// <summary>
/// Sound of the menu and shop: the button sound and its volume, and the music that plays while
/// playIn is true.
/// </summary>
public class SoundController2 : MonoBehaviour {
	
	public AudioSource s2Source;	// button sound, played on taps
	public AudioSource musicSource;
	public float s2volume = 0.3f;	// 0 is off, 0.3 is on
	public bool playIn;			// true keeps the music playing
	
	// Update is called once per frame
	void Update () {
		s2Source.volume = s2volume;
		
		if(playIn && !musicSource.isPlaying)
		{
			musicSource.Play();
		}
		if(!playIn && musicSource.isPlaying)
		{
			musicSource.Stop();
		}
	}
}
