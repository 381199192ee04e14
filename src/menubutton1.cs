/*
 * Wires the main menu's buttons to handlers and restores the saved sound and music settings at
 * startup. Start registers each button's input delegate, then reads the soundOn and musicOn flags,
 * where 1 means muted and 0 means playing. It sets the toggle buttons and the SoundController2
 * fields to match. Each handler acts only on a tap and plays the click sound through scScript,
 * then opens a page, moves the camera, shows or hides a panel by moving it, quits, or flips and
 * saves a setting. The two toggle handlers write the same flags that Start reads, so a choice
 * carries over to the next launch.
 */
using UnityEngine;

public class menubutton1 : MonoBehaviour {
	
	public UIButton engVer;
	public UIButton facebook;
	public UIButton twitter;
	public UIButton button1;
	public UIButton button2;
	public UIButton quitBtn;
	public UIButton soundBtn;
	public UIButton yesBtn;
	public UIButton noBtn;
	public UIButton checkBtn;
	public Transform quitPanel;
	public Transform soundPanel;
	
	public UIStateToggleBtn toggleBtn1;
	public UIStateToggleBtn toggleBtn2;
	
	public Transform mainCamera;
	public Transform levelCamPos;
	
	/// <summary>
	/// Stored as 1 when sound is muted and 0 when it plays.
	/// </summary>
	public int soundOn;
	public int musicOn; //음악
	public SoundController2 scScript;
	public levelcontrol1 levelsc;
	// Use this for initialization
	void Start () {
		engVer.AddInputDelegate(InputEngVer);
		facebook.AddInputDelegate(InputFace);
		twitter.AddInputDelegate(InputTwit);
		button1.AddInputDelegate(Inputcheck1);
		button2.AddInputDelegate(Inputcheck2);
		quitBtn.AddInputDelegate(InputQuitBtn);
		yesBtn.AddInputDelegate(InputYesBtn);
		noBtn.AddInputDelegate(InputNoBtn);
		soundBtn.AddInputDelegate(InputSoundBtn);
		checkBtn.AddInputDelegate(InputCheckBtn);
		
		toggleBtn1.AddInputDelegate(ToggleDelegate1);
		toggleBtn2.AddInputDelegate(ToggleDelegate2);
		
		// The flags are read only here; a value other than 0 or 1 matches neither branch below, so
		// neither the toggle nor the volume is changed.
		soundOn = PreviewLabs.PlayerPrefs.GetInt("soundOn");
		musicOn = PreviewLabs.PlayerPrefs.GetInt("musicOn");
		Debug.Log("soundON="+soundOn);
		Debug.Log("musicON="+musicOn);
		
		if(soundOn == 1) // 1이면 사운드 값을 0 으로
		{
			toggleBtn1.SetToggleState(1);//사운드 버튼에 false 가 표시되어 있는 버튼이 나옴
			scScript.s2volume = 0.0f;
		}
		if(soundOn == 0) // 0 이면 사운드 값을 0.3 으로
		{
			scScript.s2volume = 0.3f;
		}
		
		if(musicOn == 1)
		{
			toggleBtn2.SetToggleState(1);//음악 버튼에 false 가 표시되어 있는 버튼이 나옴
		}
		// When music is muted, playIn is left at its current value rather than set to false.
		if(musicOn == 0)
		{
			scScript.playIn = true;
		}
	}
	void InputEngVer(ref POINTER_INFO ptr) {
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
		}
	}
	void InputFace(ref POINTER_INFO ptr) {//facebook 페이지 이동 
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			scScript.s2Source.Play();
			Application.OpenURL("https://www.facebook.com/pages/ExampleStudio/000000000000000");
		}
	}
	void InputTwit(ref POINTER_INFO ptr) {//twitter 페이지 이동 
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			scScript.s2Source.Play();
			Application.OpenURL("https://twitter.com/ExampleStudio");
		}
	}
	
	void Inputcheck1(ref POINTER_INFO ptr) {
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			scScript.s2Source.Play();
			// Moves the camera straight to levelCamPos's position, with no transition.
			mainCamera.position = levelCamPos.position;
		}
	}
	
	void Inputcheck2(ref POINTER_INFO ptr) {
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			
		}
	}
	void InputQuitBtn(ref POINTER_INFO ptr) {
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			Debug.Log("quitPanel");
			// The quit panel is shown by moving it to this position and hidden again when the no
			// button moves it to y -280.
			quitPanel.transform.position = new Vector3(0f, 18f , -6f);
			scScript.s2Source.Play();
		}
	}
	void InputYesBtn(ref POINTER_INFO ptr) {// yes btn
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			scScript.s2Source.Play();
			Debug.Log("quit");
			Application.Quit();
		}
	}
	void InputNoBtn(ref POINTER_INFO ptr) {// no btn
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			scScript.s2Source.Play();
			Debug.Log("no");
			quitPanel.transform.position = new Vector3(0f, -280f, -6f);
		}
		
	}
	void InputSoundBtn(ref POINTER_INFO ptr) {//setting 창 표시
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			// onoffA stays true while the settings panel is open and is cleared by the check
			// button.
			levelsc.onoffA = true;
			scScript.s2Source.Play();
			soundPanel.transform.position = new Vector3(0f, -18f , -6f);
			
			
		}
	}
	void InputCheckBtn(ref POINTER_INFO ptr) { //setting 창  닫기
		
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			levelsc.onoffA = false;
			scScript.s2Source.Play();
			soundPanel.transform.position = new Vector3(0f, -280f , -6f);
			
		}
	}
	
	void ToggleDelegate1(ref POINTER_INFO ptr)
	{
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			// Handle controls and state change here
			scScript.s2Source.Play();
			// A StateNum of 0 here saves 1 and mutes sound; any other state saves 0 and restores
			// the 0.3 volume, the same values Start applies for each flag.
			if (toggleBtn1.StateNum == 0)
			{
				PreviewLabs.PlayerPrefs.SetInt("soundOn",1 );
				PreviewLabs.PlayerPrefs.Flush();
				Debug.Log("1soundOff");
				scScript.s2volume = 0.0f;
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetInt("soundOn",0 );
				PreviewLabs.PlayerPrefs.Flush();
				Debug.Log("1soundOn");
				scScript.s2volume = 0.3f;
			}
		}
	}
	
	void ToggleDelegate2(ref POINTER_INFO ptr)
	{
		if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			// Handle controls and state change here
			scScript.s2Source.Play();
			// Mirrors ToggleDelegate1 for music: saving 1 clears playIn, and saving 0 sets it
			// again.
			if (toggleBtn2.StateNum == 0)
			{
				PreviewLabs.PlayerPrefs.SetInt("musicOn",1 );
				PreviewLabs.PlayerPrefs.Flush();
				Debug.Log("2musicOff");
				scScript.playIn = false;
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetInt("musicOn",0 );
				PreviewLabs.PlayerPrefs.Flush();
				Debug.Log("2musicOn");
				scScript.playIn = true;
			}
		}
	}
}
