/*
 * Draws the main menu with immediate-mode GUI scaled from a 1024x768 layout to the screen. Each of
 * its four buttons first plays a button sound through the sound controller found at Start, then
 * loads a scene or opens a store page. Start also switches to menu music when the static
 * isFromGamePlay flag, which the pause screen sets, is true, then clears it, and creates an ad
 * object. Escape swaps the mainMenu object for the quit object.
 */
using UnityEngine;

public class MainMenuController_Script : MonoBehaviour {
	
	//NEW USER INTERFACES STUFF 
	
	private float originalWidth = 1024.0f;
    private float originalHeight = 768.0f;
    private Vector3 scale;
    public GUISkin skin;
	
	public StartUpSoundController_Script startUpSoundController;
	
	[System.NonSerialized]
	public static bool isFromGamePlay;
	
	public GUIStyle bgLayerStyle; 
	public GUIStyle playButtonSyle;
	public Rect playButtonSize;
	
	public GUIStyle moreGamesButtonSyle;
	public Rect moreGamesSize;
	
	public GUIStyle rateUsButtonSyle;
	public Rect rateUsSize;
	
	public GUIStyle settingsButtonSyle;
	public Rect settingsButtonSize;
	
	public GameObject quit;
	public GameObject mainMenu;
	
		  
	public void Start()
	{
		
		startUpSoundController = (StartUpSoundController_Script)FindObjectOfType(typeof(StartUpSoundController_Script));
		
		if(isFromGamePlay)
		{
			startUpSoundController.SendMessage("setMenuBGMusic");
			isFromGamePlay = false;
		}
		
		
		//HeyzapAdsForXpCross
		GameObject heyZapAd = new GameObject("heyZapAd");
		heyZapAd.AddComponent("HeyzapAdding");
	} 
	public void Update()
	{
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			quit.SetActive(true);
			mainMenu.SetActive(false);
		}
		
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
		GUI.skin.label.fontSize = 30; 
		
		
		
		GUI.Box(new Rect(0, 0, originalWidth, originalHeight), "" , bgLayerStyle);
		
		
		//ALL BUTTONS GOES HEARE
		
		
		if(GUI.Button(playButtonSize, "",playButtonSyle))
		{
		    startUpSoundController.SendMessage("playButtonSound");
			Application.LoadLevel("carGarageScene"); 
			
		}
		
		if(GUI.Button(moreGamesSize, "",moreGamesButtonSyle))
		{
		   	startUpSoundController.SendMessage("playButtonSound");
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Nornevio+Studio");
		}
		
		if(GUI.Button(rateUsSize, "",rateUsButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
		   	Application.OpenURL("https://play.google.com/store/apps/details?id=com.brasalin.real.formula.racing.rigers.challenge");
		}
		
		if(GUI.Button(settingsButtonSize, "",settingsButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			Application.LoadLevel("settingsSoundMenu");  
		}
		
		
		//returning the original matrix
		GUI.matrix = svMat;
	}
	
}
