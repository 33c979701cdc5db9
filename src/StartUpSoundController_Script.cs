using UnityEngine;

/// <summary>
/// Start-up sound object, kept across level loads: plays the menu music and the button sound at
/// the saved volumes for every menu and the race.
/// </summary>
public class StartUpSoundController_Script : MonoBehaviour {
	
	public AudioSource menuBGMusic;
	public AudioSource buttonSoundFX;
	
	[System.NonSerialized]
	public static AudioSource buttonSound;
	
	//------------------------------
	// Start
	//------------------------------
	public void Start()
	{
		DontDestroyOnLoad(gameObject);
		buttonSound = buttonSoundFX;
		
		// A bar width of 0 to 300 is a volume of 0 to 1, with the same defaults as
		// settingSoundVolumeController_Script.
		if(PlayerPrefs.HasKey("progressBarWidth_Sound"))
			menuBGMusic.volume = PlayerPrefs.GetInt("progressBarWidth_Sound") / 300.0f;
		else
			menuBGMusic.volume = 30 / 300.0f;
		
		if(PlayerPrefs.HasKey("progressBarWidth_FX"))
			buttonSound.volume = PlayerPrefs.GetInt("progressBarWidth_FX") / 300.0f;
		else
			buttonSound.volume = 300 / 300.0f;
		
		menuBGMusic.Play();
	}
	
	public void setMenuBGMusic()
	{
		menuBGMusic.Play();
	}
	
	public void playButtonSound()
	{
		buttonSound.Play();
	}
	
	//----------------------------------
	// one 30-wide step of the 300-wide bar
	//----------------------------------
	public void soundVolumeInc()
	{
		menuBGMusic.volume += 0.1f;
	}
	
	public void soundVolumeDec()
	{
		menuBGMusic.volume -= 0.1f;
	}
	
	public void FXVolumeInc()
	{
		buttonSound.volume += 0.1f;
	}
	
	public void FXVolumeDec()
	{
		buttonSound.volume -= 0.1f;
	}
}
