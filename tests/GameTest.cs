using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh at the main menu, as the example does, and plays it through
/// the scripts on the Unity stand-in.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		Levels.StartUp();
	}

	protected static void Click(float x, float y)
	{
		Host.Click(x, y);
		Levels.Run(1);
	}

	protected static void Open(string level)
	{
		Host.Load(level);
		Levels.Run(1);
	}

	protected static StartUpSoundController_Script Sound =>
		(StartUpSoundController_Script)Object.FindObjectOfType(typeof(StartUpSoundController_Script));
}
