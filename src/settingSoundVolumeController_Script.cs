/*
 * Draws a settings screen with two volume bars, one for music and one for effects, and a back
 * button to the main menu. Each bar's value is its drawn width in design pixels, from 0 to 300 in
 * steps of 30. Start loads both values from PlayerPrefs. Every button press saves the new width
 * and sends a matching volume message to the StartUpSoundController_Script found in Start. The
 * four Inc and Dec methods only move a width within its bounds, and OnGUI decides when they run.
 */
using UnityEngine;

[System.Serializable]
public class settingSoundVolumeController_Script : MonoBehaviour {
	
	
	private float originalWidth = 1024;  // define here the original resolution
	private float originalHeight = 768; // you can add more resolutions by adding if the width == 400 f.ex...
	private Vector3 scale;
	public GUISkin skin;	// THE SKIN
	
	public StartUpSoundController_Script startUpSoundController;
	public Texture progressBarTexture;
	public Texture settingsTexture;
	public Rect settingTextureSize;
	public Texture progressBarBGTexture;
	/// <summary>
	/// Bar widths double as the saved volume levels; Start replaces these inspector values.
	/// </summary>
	public int progressBarWidth_Sound = 300;
	public int progressBarWidth_FX = 300;
	public GUIStyle bgLayerStyle;
	public GUIStyle plusButtonStyle;
	public Rect plusButtonSizeOne;
	public Rect plusButtonSizeTwo;
	public GUIStyle minusButtonStyle;
	public Rect minusButtonSizeOne;
	public Rect minusButtonSizeTwo;
	public GUIStyle backButtonStyle;
	public Rect backButtonSize;
	public GUIStyle musicLabelStyle;
	public Rect musicLabelSize;
	public GUIStyle fxLabelStyle;
	public Rect fxLabelSize;
	
	//------------------------------
	// Start
	//------------------------------
	public virtual void Start () {
		
		// Without a saved value, music starts at 30 (one step) while FX starts full at 300.
		if(PlayerPrefs.HasKey("progressBarWidth_Sound"))
			progressBarWidth_Sound = PlayerPrefs.GetInt("progressBarWidth_Sound");
		else
			progressBarWidth_Sound = 30;
		
		if(PlayerPrefs.HasKey("progressBarWidth_FX"))
			progressBarWidth_FX = PlayerPrefs.GetInt("progressBarWidth_FX");
		else
			progressBarWidth_FX = 300;
		
		// Looked up once here. Every button in OnGUI sends messages to it, so the scene must
		// contain one.
		startUpSoundController = (StartUpSoundController_Script) FindObjectOfType(typeof(StartUpSoundController_Script));
	}
	
	
	
	
	
	public virtual void OnGUI () {
			
		// Scales the 1024 by 768 layout to the screen; at 512 by 384, everything draws at half
		// size.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		
		
		
		
		GUI.skin = skin; // set the GUI Skin

		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); // substitute matrix - only scale is altered from standard
		GUI.skin.label.fontSize = 30;
		
		//---------------------------------------------
		//---------------------------------------------
		GUI.Box(new Rect(0, 0, originalWidth, originalHeight),"" ,bgLayerStyle );
		GUI.DrawTexture(settingTextureSize,settingsTexture, ScaleMode.ScaleToFit, true, 0);
		
		//---------------------------------------------
		// Draw the progress bar
		//---------------------------------------------
		
		
		
		if( GUI.Button(backButtonSize, "",backButtonStyle) )
		{
			// The click sound is requested before the main menu scene is loaded.
			startUpSoundController.SendMessage("playButtonSound");
			Application.LoadLevel("mainMenuScene");
		}

		//-----------------------------------------
		// sound bar
		//-----------------------------------------
		GUI.DrawTexture(new Rect(350, 220, 300, 27), progressBarBGTexture);
		// The foreground is drawn at the stored width over a fixed 300-wide background, so a value
		// of 150 shows a half-full bar.
		GUI.DrawTexture(new Rect(350, 220, progressBarWidth_Sound, 27), progressBarTexture);

		if( GUI.Button(plusButtonSizeOne, "",plusButtonStyle) )
		{
			startUpSoundController.SendMessage("playButtonSound");
			soundProgressInc();
			// The width is saved after the step. The volume message is sent even when the bar was
			// already full and did not change.
			PlayerPrefs.SetInt("progressBarWidth_Sound", progressBarWidth_Sound);
			startUpSoundController.SendMessage("soundVolumeInc");
		}
		
		if( GUI.Button(minusButtonSizeOne, "",minusButtonStyle) )
		{
			startUpSoundController.SendMessage("playButtonSound");
			soundProgressDec();
			PlayerPrefs.SetInt("progressBarWidth_Sound", progressBarWidth_Sound);
			// Same order as the plus button: step down, save, then send the decrease message,
			// which is also sent when the bar is already at 0.
			startUpSoundController.SendMessage("soundVolumeDec");
		}
		//------------------------------------------
		//------------------------------------------
		// fx sound bar
		//------------------------------------------
		GUI.DrawTexture(new Rect(350, 335, 300, 27), progressBarBGTexture);
		GUI.DrawTexture(new Rect(350, 335, progressBarWidth_FX, 27), progressBarTexture);
		
		if( GUI.Button(plusButtonSizeTwo, "",plusButtonStyle) )
		{
			startUpSoundController.SendMessage("playButtonSound");
			FXProgressInc();
			PlayerPrefs.SetInt("progressBarWidth_FX", progressBarWidth_FX);
			startUpSoundController.SendMessage("FXVolumeInc");
		}
		
		if( GUI.Button(minusButtonSizeTwo, "",minusButtonStyle) )
		{
			startUpSoundController.SendMessage("playButtonSound");
			FXProgressDec();
			PlayerPrefs.SetInt("progressBarWidth_FX", progressBarWidth_FX);
			startUpSoundController.SendMessage("FXVolumeDec");
		}

		//-------------------------------------------
		// labels
		//-------------------------------------------
		GUI.Label(musicLabelSize,"MUSIC" ,musicLabelStyle);
		GUI.Label(fxLabelSize,"SOUNDS FX" ,fxLabelStyle);
		
		GUI.matrix = svMat; // restore matrix before returning
	}
	
	//----------------------------------
	// sound volume change 
	//----------------------------------
	
	public virtual void soundProgressInc () {
		// Steps only while below 300; from 270 one press reaches 300, and later presses leave it
		// there.
		if(progressBarWidth_Sound < 300)
			progressBarWidth_Sound += 30;
	}

	
	public virtual void soundProgressDec () {
		// Steps only while above 0; from 30 one press reaches 0.
		if(progressBarWidth_Sound > 0)
			progressBarWidth_Sound -= 30;
	}
	
	//----------------------------------
	// fx sound volume change 
	//----------------------------------
	
	public virtual void FXProgressInc () {
		// Same bounds as the music bar: 0 to 300 in steps of 30.
		if(progressBarWidth_FX < 300)
			progressBarWidth_FX += 30;
	}
	
	
	public virtual void FXProgressDec () {
		if(progressBarWidth_FX > 0)
			progressBarWidth_FX -= 30;
	}
}
