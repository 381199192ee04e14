/*
 * Checks the main menu by touching its buttons after one started frame, then reading saved
 * settings, sound state, panel positions and Application flags. SoundController2 applies volume
 * and music only in Update, so the toggle tests step a frame before checking sound.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// One frame runs Start on every behaviour before any button is touched.
	/// </summary>
	menubutton1 Start()
	{
		scene.Frame();
		return scene.menu;
	}

	[Fact]
	public void SoundToggleSavesTheSettingAndSetsTheVolume()
	{
		menubutton1 menu = Start();
		// 0.3 is the on value of s2volume, which Update copies onto s2Source.
		Assert.Equal(0.3f, scene.sound.s2Source.volume);
		menu.toggleBtn1.Touch();
		scene.Frame();
		// The toggle's first touch stores soundOn as 1, meaning off, so the volume becomes 0.
		Assert.Equal(1, PlayerPrefs.GetInt("soundOn"));
		Assert.Equal(0f, scene.sound.s2Source.volume);
		menu.toggleBtn1.Touch();
		scene.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("soundOn"));
		Assert.Equal(0.3f, scene.sound.s2Source.volume);
	}

	[Fact]
	public void MusicToggleSavesTheSettingAndStartsOrStopsTheMusic()
	{
		menubutton1 menu = Start();
		Assert.True(scene.sound.musicSource.isPlaying);
		menu.toggleBtn2.Touch();
		scene.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("musicOn"));
		Assert.False(scene.sound.musicSource.isPlaying);
		menu.toggleBtn2.Touch();
		scene.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("musicOn"));
		Assert.True(scene.sound.musicSource.isPlaying);
	}

	[Fact]
	public void SettingsTurnedOffAreReadBackAtStartWithTheTogglesOff()
	{
		menubutton1 menu = Start();
		menu.toggleBtn1.Touch();
		menu.toggleBtn2.Touch();
		// No frame runs between the touches and Restart, which drops the cached values and rereads
		// the file. So both settings must have been written to the file when they were touched.
		Restart();
		Assert.Equal(1, scene.menu.toggleBtn1.StateNum);
		Assert.Equal(1, scene.menu.toggleBtn2.StateNum);
		Assert.Equal(0f, scene.sound.s2Source.volume);
		Assert.False(scene.sound.musicSource.isPlaying);
	}

	[Fact]
	public void SocialButtonsOpenTheirPagesWithTheButtonSound()
	{
		menubutton1 menu = Start();
		menu.facebook.Touch();
		Assert.Equal("https://www.facebook.com/pages/ExampleStudio/000000000000000", Application.openedURL);
		// The button sound is expected to play as each page opens.
		Assert.True(scene.sound.s2Source.isPlaying);
		menu.twitter.Touch();
		Assert.Equal("https://twitter.com/ExampleStudio", Application.openedURL);
	}

	[Fact]
	public void Button1MovesTheCameraToTheLevelScreen()
	{
		Start().button1.Touch();
		Assert.Equal(scene.levelCamPos.position, scene.mainCamera.position);
	}

	[Fact]
	public void QuitPanelShowsNoHidesItAndYesQuits()
	{
		menubutton1 menu = Start();
		menu.quitBtn.Touch();
		Assert.Equal(new Vector3(0, 18, -6), menu.quitPanel.position);
		menu.noBtn.Touch();
		Assert.Equal(new Vector3(0, -280, -6), menu.quitPanel.position);
		Assert.False(Application.quit);
		menu.yesBtn.Touch();
		Assert.True(Application.quit);
	}

	[Fact]
	public void SettingsPanelShowsAndFlagsTheLevelScreenUntilChecked()
	{
		menubutton1 menu = Start();
		menu.soundBtn.Touch();
		Assert.Equal(new Vector3(0, -18, -6), menu.soundPanel.position);
		// onoffA tells the level screen that the settings panel is open over it.
		Assert.True(scene.level.onoffA);
		menu.checkBtn.Touch();
		Assert.Equal(new Vector3(0, -280, -6), menu.soundPanel.position);
		Assert.False(scene.level.onoffA);
	}
}
