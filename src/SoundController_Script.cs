using UnityEngine;

/// <summary>
/// Race sound: the engine and the second sound play at EVolume and LVolume, which the pause menu
/// mutes and restores.
/// </summary>
public class SoundController_Script : MonoBehaviour {
	
	public AudioSource engineSound;
	public AudioSource LSound;
	
	[System.NonSerialized]
	public static float EVolume;
	[System.NonSerialized]
	public static float LVolume;
	
	public void Start()
	{
		// The same values that the pause menu restores.
		EVolume = StartUpSoundController_Script.buttonSound.volume;
		LVolume = 0;
	}
	
	public void Update()
	{
		engineSound.volume = EVolume;
		LSound.volume = LVolume;
	}
}
