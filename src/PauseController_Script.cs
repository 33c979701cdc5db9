/*
 * Shows a pause button during play and, once it is pressed, a pause overlay with resume, replay
 * and main-menu buttons, all laid out in 1024x768 units scaled to the screen. Pausing zeroes
 * SoundController_Script.EVolume and LVolume and sets PlayerCar_Script.disableControls. Each exit
 * path restores the time scale and controls, sets EVolume from the button sound's volume, and
 * destroys the ad object created on pause. The resumed, restarted and called_mainMenu flags carry
 * a button press to the handling further down in the same OnGUI call.
 */
using UnityEngine;

public class PauseController_Script : MonoBehaviour {
	
	//NEW USER INTERFACES STUFF 
	
	private float originalWidth = 1024.0f;
    private float originalHeight = 768.0f;
    private Vector3 scale;
    public GUISkin skin;
    
		
	[System.NonSerialized]
	public static bool paused;
	
	public bool resumed;
	public bool restarted;
	public bool called_mainMenu;
		
	public StartUpSoundController_Script startUpSoundController;
	
	// Button style Settings //
	
	public GUIStyle pauseButtonStyle;
	public GUIStyle bgLayerStyle;
	
	public GUIStyle resumeButtonSyle;
	public Rect resumeSize;
	
	public GUIStyle replayGamesButtonSyle;
	public Rect replaySize;
	
	public GUIStyle mainMenuButtonSyle;
	public Rect mainMenuSize;
	
	public Texture pauseTexture;
	public Rect pauseTextSize;
	
	
	private bool showLeadBolt;
	 
	public void Start()
	{
		
		startUpSoundController = (StartUpSoundController_Script)FindObjectOfType(typeof(StartUpSoundController_Script));
		
		// paused is static and the restart path does not clear it, so it is reset here to keep a
		// freshly loaded scene from starting paused.
		paused =false;
		showLeadBolt = false;
				
	} 
	public void Update()
	{
		
	}
	
	
	
	public void OnGUI() 
	{	
		//saving the original matrix
		scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
		
		Matrix4x4  svMat = GUI.matrix;
		GUI.skin = skin;		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin.button.fontSize = 20; 
		
		if (paused)
		{
			// The ad object is made once per pause, because showLeadBolt is only set when the
			// pause button is pressed.
			if(showLeadBolt)
			{
				//LeadBoltAd
				GameObject leadBoltAd = new GameObject("LeadBoltAd");
				leadBoltAd.AddComponent("LeadBoltAdding");
				showLeadBolt = false;
			}
			
			// Setting timeScale to 0 on every paused frame halts physics and time-based motion
			// until an exit path restores it to 1.
			Time.timeScale = 0;
			GUI.Box(new Rect(0,0,originalWidth, originalHeight), "" , bgLayerStyle);
			GUI.DrawTexture(pauseTextSize, pauseTexture);
			
			
			if(GUI.Button(resumeSize, "", resumeButtonSyle))
			{
				resumed = true;
			}
			
			if(GUI.Button(replaySize, "", replayGamesButtonSyle))
			{
				restarted = true;
			}
						
			if(GUI.Button(mainMenuSize, "", mainMenuButtonSyle))
			{
				called_mainMenu = true;
			}
			
			if(resumed)
			{
				Time.timeScale = 1;
				PlayerCar_Script.disableControls =false;
				resumed = false;
				paused = false; 
				
				SoundController_Script.EVolume = StartUpSoundController_Script.buttonSound.volume; 
				SoundController_Script.LVolume = 0;
				
				
				Destroy(GameObject.Find("LeadBoltAd"));
				
								
			}
			
			if(restarted)
			{
				Time.timeScale = 1;
				PlayerCar_Script.disableControls =false;
				Application.LoadLevel("loadingScene");
				restarted = false;
				
				SoundController_Script.EVolume = StartUpSoundController_Script.buttonSound.volume; 
				SoundController_Script.LVolume = 0;
				
				Destroy(GameObject.Find("LeadBoltAd"));
				
				
			}
			
			if(called_mainMenu)
			{
				MainMenuController_Script.isFromGamePlay = true;
				Time.timeScale = 1;
				PlayerCar_Script.disableControls =false;
				Application.LoadLevel("mainMenuScene");
				called_mainMenu = false;
				paused = false; 
				
				SoundController_Script.EVolume = StartUpSoundController_Script.buttonSound.volume; 
				SoundController_Script.LVolume = 0;
				
				Destroy(GameObject.Find("LeadBoltAd"));
				
								
			}
		}
		
		else if(!PlayerCar_Script.disableControls)
		{
			if( GUI.Button(new Rect(897,246,128,128), "", pauseButtonStyle))
			{
				SoundController_Script.EVolume = 0;
				SoundController_Script.LVolume = 0;
				paused = true;
				PlayerCar_Script.disableControls =true; 
				showLeadBolt =true;
				
			}
		}
		
		
		//returning the original matrix
		GUI.matrix = svMat; 
	}
}
