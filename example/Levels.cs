// The host's part, which Unity's scenes and inspector play in the game: builds each level's objects
// with the values that the scripts need. No scene file is read; there is no art.
using System;
using UnityEngine;

/// <summary>
/// Stands in for the scenes: Build recreates a level's objects from code, and Run steps frames
/// until a load has settled.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Race levels build this many player cars, and the garage's carCount is set to it, so NEXT CAR
	/// cycles 1, 2, 3, 1.
	/// </summary>
	public const int playerCarCount = 3;

	/// <summary>
	/// Goes through AddComponent(string), which looks the class up by its simple name among
	/// Component subclasses in Component's assembly; no match, or two matches, makes Single throw.
	/// </summary>
	public static T Add<T>(GameObject go) where T : Component => (T)go.AddComponent(typeof(T).Name);

	// Creates the start-up sound object that every menu finds, and opens the main menu.
	public static void StartUp()
	{
		// Set before the first load, since Host.Load builds a level only through this delegate.
		Host.buildLevel = Build;
		// This object survives the load below only because its Start runs early in the frame and
		// calls DontDestroyOnLoad before the end of the frame loads the level and drops unkept
		// objects.
		var sound = Add<StartUpSoundController_Script>(new GameObject("startUpSound"));
		sound.menuBGMusic = Add<AudioSource>(sound.gameObject);
		sound.buttonSoundFX = Add<AudioSource>(sound.gameObject);
		// This only records the request; the next frame loads it at its end.
		Application.LoadLevel("mainMenuScene");
		Run(1);
	}

	// Runs n frames, and one more after each frame that loaded a level, so that the new level has
	// drawn.
	public static void Run(int n)
	{
		// Trace for Run(1) at start-up: the first frame loads mainMenuScene, and because the name
		// changed a second frame starts and draws the menu; the loop stops only after a frame that
		// leaves loadedLevelName as it was.
		for (string level = null; n-- > 0 || level != Application.loadedLevelName; )
		{
			level = Application.loadedLevelName;
			Host.Frame();
		}
	}

	/// <summary>
	/// Host.Load calls this after old objects are dropped. Rects are in the 1024x768 GUI space: the
	/// play button spans x 412–612 and y 250–330, so a click at (500, 290) hits it at the default
	/// screen size.
	/// </summary>
	public static void Build(string level)
	{
		switch (level)
		{
			case "mainMenuScene":
				var menu = Add<MainMenuController_Script>(new GameObject("mainMenu"));
				menu.mainMenu = menu.gameObject;
				menu.quit = new GameObject("quit");
				// Inactive objects get no Start, Update or OnGUI, and Find skips them.
				menu.quit.SetActive(false);
				menu.playButtonSize = new Rect(412, 250, 200, 80);
				menu.moreGamesSize = new Rect(412, 350, 200, 80);
				menu.rateUsSize = new Rect(412, 450, 200, 80);
				menu.settingsButtonSize = new Rect(412, 550, 200, 80);
				break;
			case "settingsSoundMenu":
				var settings = Add<settingSoundVolumeController_Script>(new GameObject("settings"));
				settings.minusButtonSizeOne = new Rect(280, 204, 60, 60);
				settings.plusButtonSizeOne = new Rect(660, 204, 60, 60);
				settings.minusButtonSizeTwo = new Rect(280, 319, 60, 60);
				settings.plusButtonSizeTwo = new Rect(660, 319, 60, 60);
				settings.backButtonSize = new Rect(100, 648, 100, 100);
				break;
			case "moreGamesScene":
				Add<MoreGamesController_Script>(new GameObject("moreGames"));
				break;
			case "carGarageScene":
				var car = Add<GarageCar_Script>(new GameObject("garageCar"));
				Add<Rigidbody>(car.gameObject);
				car.FrontLeftWheel = Add<WheelCollider>(new GameObject("FrontLeftWheel"));
				car.FrontRightWheel = Add<WheelCollider>(new GameObject("FrontRightWheel"));
				car.GearRatio = new float[] { 4, 3, 2, 1.5f, 1 };
				Add<GarageTarget1Controller_Script>(new GameObject("target1"));
				Add<GarageTarget2Controller_Script1>(new GameObject("target2"));
				var garage = Add<GarageController_Script>(new GameObject("garage"));
				garage.carCount = playerCarCount;
				garage.nextCarButtonSize = new Rect(212, 600, 180, 80);
				garage.nextTrackButtonSize = new Rect(422, 600, 180, 80);
				garage.raceButtonSize = new Rect(632, 600, 180, 80);
				break;
			case "loadingScene":
				Add<LoadingScript>(new GameObject("loading"));
				break;
			case "gamePlayScene 1": case "gamePlayScene 2": case "gamePlayScene 3": case "gamePlayScene 4":
				var cars = Add<carsController_Script>(new GameObject("carsController"));
				cars.playerCarArray = new GameObject[playerCarCount];
				for (int i = 0; i < playerCarCount; i++)
				{
					var player = cars.playerCarArray[i] = new GameObject("PlayerCar" + (i + 1));
					Add<Collider>(player);
					Add<PlayerCar_Script>(player);
					var sound = Add<SoundController_Script>(player);
					sound.engineSound = Add<AudioSource>(player);
					sound.LSound = Add<AudioSource>(player);
					player.SetActive(false);
				}
				// The names Enemy_AICar01 to 05 match CheckPoint_Script's switch; the fourth and
				// fifth cars share AI_Script3.
				string[] ai = { "AI_Script1", "AI_Script", "AI_Script2", "AI_Script3", "AI_Script3" };
				for (int i = 0; i < ai.Length; i++)
				{
					var enemy = new GameObject("Enemy_AICar0" + (i + 1));
					enemy.AddComponent(ai[i]);
					Add<Collider>(enemy);
				}
				// Out of order, as FindGameObjectsWithTag may give them.
				foreach (int n in new[] { 3, 1, 4, 2 })
					Add<CheckPoint_Script>(new GameObject("checkPoint" + n) { tag = "checkPoints" });
				var pause = Add<PauseController_Script>(new GameObject("pause"));
				pause.resumeSize = new Rect(412, 250, 200, 80);
				pause.replaySize = new Rect(412, 350, 200, 80);
				pause.mainMenuSize = new Rect(412, 450, 200, 80);
				break;
			default:
				// Host.Load has already set loadedLevelName, so the level reads as loaded though
				// nothing was built.
				throw new ArgumentException("no level named " + level);
		}
	}
}
