/*
 * Main menu and settings tests, which drive the menus by clicking points inside the Rects that
 * Levels sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuButtonsPlayTheSoundAndLeadOn()
	{
		Assert.False(StartUpSoundController_Script.buttonSound.isPlaying);
		Click(500, 290);
		Assert.True(StartUpSoundController_Script.buttonSound.isPlaying);
		Assert.Equal("carGarageScene", Application.loadedLevelName);

		Open("mainMenuScene");
		// The points (500, 390) and (500, 490) fall in the More Games and Rate Us rects, at y
		// 350–430 and 450–530.
		Click(500, 390);
		Assert.Contains("/developer?id=", Application.openedURL);
		Click(500, 490);
		Assert.Contains("/details?id=", Application.openedURL);
	}

	[Fact]
	public void EscapeSwapsTheMenuForTheQuitPanel()
	{
		Host.Key(KeyCode.Escape);
		Levels.Run(1);
		Assert.True(Host.objects.Single(g => g.name == "quit").activeSelf);
		// mainMenu is now inactive, so Find misses it and its OnGUI no longer draws.
		Assert.Null(GameObject.Find("mainMenu"));
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void ComingBackFromARacePlaysTheMusicAgainOnce()
	{
		// AudioSource never clears isPlaying, so it is reset by hand to see whether the load calls
		// Play.
		Sound.menuBGMusic.isPlaying = false;
		MainMenuController_Script.isFromGamePlay = true;
		Open("mainMenuScene");
		Assert.True(Sound.menuBGMusic.isPlaying);

		Sound.menuBGMusic.isPlaying = false;
		Open("mainMenuScene");
		Assert.False(Sound.menuBGMusic.isPlaying);
	}

	[Fact]
	public void SettingsBarsMoveTheVolumesAndAreSaved()
	{
		Click(500, 590);
		Assert.Contains("label SOUNDS FX", GUI.drawn);
		// (690, 234) hits the first plus button at x 660–720, y 204–264: the music bar goes from
		// 30 to 60, a volume of 60/300 = 0.2.
		Click(690, 234);
		Assert.Equal(60, PlayerPrefs.GetInt("progressBarWidth_Sound"));
		Assert.Equal(0.2f, Sound.menuBGMusic.volume, 4);
		// The FX bar is already at its default of 300, so it stays at 300 and the volume stays
		// clamped at 1; the minus click then gives 270, or 0.9.
		Click(690, 349);
		Assert.Equal(300, PlayerPrefs.GetInt("progressBarWidth_FX"));
		Assert.Equal(1, StartUpSoundController_Script.buttonSound.volume);
		Click(310, 349);
		Assert.Equal(0.9f, StartUpSoundController_Script.buttonSound.volume, 4);

		Open("settingsSoundMenu");
		var settings = (settingSoundVolumeController_Script)GameObject.Find("settings").GetComponent("settingSoundVolumeController_Script");
		Assert.Equal(60, settings.progressBarWidth_Sound);
		Assert.Equal(270, settings.progressBarWidth_FX);
		Click(150, 698);
		Assert.Equal("mainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesBackLeadsToTheMainMenu()
	{
		Open("moreGamesScene");
		Click(150, 698);
		Assert.Equal("mainMenuScene", Application.loadedLevelName);
	}
}
