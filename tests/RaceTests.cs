/*
 * Race tests: each one saves car 2 and track 1, then opens the loading scene, whose frame moves on
 * to gamePlayScene 1, with one more frame to start the race.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	public RaceTests()
	{
		PlayerPrefs.SetInt("SelectedPlayerCar", 2);
		PlayerPrefs.SetInt("LevelNumer", 1);
		Open("loadingScene");
	}

	static void Pass(string car, params int[] checkPoints)
	{
		foreach (int n in checkPoints)
			GameObject.Find("checkPoint" + n).transform.SendMessage("OnTriggerEnter", GameObject.Find(car).GetComponent("Collider"));
		Levels.Run(1);
	}

	static void Pause()
	{
		Click(950, 300);
		Levels.Run(1);
	}

	[Fact]
	public void HudRanksThePlayerCountsLapsAndWarnsOfTheWrongWay()
	{
		GameObject player = GameObject.Find("PlayerCar2");
		// Only the selected car is turned on; PlayerCar1 stays inactive.
		Assert.Null(GameObject.Find("PlayerCar1"));
		for (int i = 1; i <= 5; i++)
			Assert.Same(player, GameObject.Find("Enemy_AICar0" + i).components.OfType<AI_Script>().Single().playerCar);

		Pass("PlayerCar2", 1);
		Assert.Contains("label 1/6", GUI.drawn);
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerPosition"));
		for (int i = 1; i <= 5; i++) Pass("Enemy_AICar0" + i, 1, 2);
		Assert.Contains("label 6/6", GUI.drawn);
		Assert.Equal(6, PlayerPrefs.GetInt("PlayerPosition"));

		// Checkpoint 4 is the last, so passing 1 after it ends the player's first lap.
		Pass("PlayerCar2", 2, 3, 4, 1);
		Assert.Contains("label 1/2", GUI.drawn);
		Assert.Contains("label 1/6", GUI.drawn);
		Assert.DoesNotContain("label Wrong Way", GUI.drawn);
		player.transform.forward = new Vector3(0, 0, -1);
		Levels.Run(1);
		Assert.Contains("label Wrong Way", GUI.drawn);
	}

	[Fact]
	public void CheckPointsCountOnlyInOrderAndLapsAfterTheLast()
	{
		// These untagged objects only test the sort; FindGameObjectsWithTag skips them, so the
		// race keeps four checkpoints.
		var checkPoints = new[] { "checkPoint10", "checkPoint2", "checkPoint1" }.Select(n => new GameObject(n)).ToArray();
		Assert.Equal(new[] { "checkPoint1", "checkPoint2", "checkPoint10" }, SortingGO_Script.SortArray(checkPoints).Select(g => g.name));

		Pass("Enemy_AICar03", 2);
		Assert.Equal(0, carsController_Script.enemy3_checkPoint);
		// Here 1, 2 and 3 move the counter to 3; the second 1 is neither next (4) nor after the
		// last, so nothing changes.
		Pass("Enemy_AICar03", 1, 2, 3, 1);
		Assert.Equal(3, carsController_Script.enemy3_checkPoint);
		Assert.Equal(0, carsController_Script.enemy3_lapCount);
		// 4 makes the counter 4, equal to the last checkpoint, so 1 then ends a lap.
		Pass("Enemy_AICar03", 4, 1);
		Assert.Equal(1, carsController_Script.enemy3_checkPoint);
		Assert.Equal(1, carsController_Script.enemy3_lapCount);
	}

	[Fact]
	public void PauseStopsTheRaceAndEachChoiceRestoresIt()
	{
		Pause();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, SoundController_Script.EVolume);
		Assert.Equal(0, SoundController_Script.LVolume);
		Assert.True(PlayerCar_Script.disableControls);
		Assert.NotNull(GameObject.Find("LeadBoltAd"));

		Click(500, 290);
		Assert.Equal(1, Time.timeScale);
		Assert.False(PlayerCar_Script.disableControls);
		Assert.Equal(StartUpSoundController_Script.buttonSound.volume, SoundController_Script.EVolume);
		Assert.Null(GameObject.Find("LeadBoltAd"));

		Pause();
		Host.Click(500, 390);
		// A bare frame keeps the test in loadingScene before that scene's own frame loads the
		// track again.
		Host.Frame();
		Assert.Equal("loadingScene", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);

		// The loading frame loads the track, and Run adds the frame that starts it.
		Levels.Run(1);
		Pause();
		Host.Click(500, 490);
		Host.Frame();
		Assert.Equal("mainMenuScene", Application.loadedLevelName);
		Assert.True(MainMenuController_Script.isFromGamePlay);
	}
}
