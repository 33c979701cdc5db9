/*
 * Garage tests; each one starts by clicking the main menu's play button, which loads the garage
 * level.
 */
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	public GarageTests()
	{
		Click(500, 290);
	}

	static WheelCollider Wheel(string name) => (WheelCollider)GameObject.Find(name).GetComponent("WheelCollider");

	static void SetRpm(float rpm)
	{
		Wheel("FrontLeftWheel").rpm = rpm;
		Wheel("FrontRightWheel").rpm = rpm;
		// A bare frame, not Levels.Run, so exactly one Update sees the new rpm.
		Host.Frame();
	}

	static void HitTarget1() => GameObject.Find("target1").transform.SendMessage("OnCollisionEnter", new Collision());

	[Fact]
	public void DisplayCarShiftsGearsAndStopsAtTarget1()
	{
		var car = (GarageCar_Script)GameObject.Find("garageCar").GetComponent("GarageCar_Script");
		SetRpm(1000);
		Assert.Equal(2, car.CurrentGear);
		Assert.Equal(600 / 2 * 2.5f, Wheel("FrontLeftWheel").motorTorque);
		SetRpm(400);
		Assert.Equal(1, car.CurrentGear);

		HitTarget1();
		Host.Frame();
		Assert.NotEqual(0, Wheel("FrontRightWheel").motorTorque);
		Host.Frame();
		Assert.Equal(0, Wheel("FrontRightWheel").motorTorque);
	}

	[Fact]
	public void GarageSavesTheChosenCarAndTrackAndLoads()
	{
		Click(700, 640);
		Assert.Empty(GUI.drawn);

		HitTarget1();
		// Four NEXT CAR clicks with three cars go 1, 2, 3, 1, 2; six NEXT TRACK clicks go 1, 2, 3,
		// 4, 1, 2, 3.
		for (int i = 0; i < Levels.playerCarCount + 1; i++) Click(300, 640);
		for (int i = 0; i < 4 + 2; i++) Click(500, 640);
		Host.Click(700, 640);
		// Host.Frame stops right after the load; Levels.Run would add a frame in which the loading
		// scene moves on.
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedPlayerCar"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNumer"));
		Assert.Equal("loadingScene", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingOpensTheSavedTrack()
	{
		PlayerPrefs.SetInt("LevelNumer", 3);
		Host.Load("loadingScene");
		Host.Frame();
		Assert.Equal("gamePlayScene 3", Application.loadedLevelName);

		// With no saved track, the loading frame throws an ArgumentException.
		PlayerPrefs.saved.Remove("LevelNumer");
		Host.Load("loadingScene");
		Assert.ThrowsAny<System.ArgumentException>(() => Host.Frame());
	}
}
