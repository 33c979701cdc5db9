using UnityEngine;

/// <summary>
/// Garage menu: once the display car has reached target 1, picks the player car and the track and
/// starts the race through the loading scene.
/// </summary>
public class GarageController_Script : MonoBehaviour {
	
	//NEW USER INTERFACES STUFF 
	
	private float originalWidth = 1024.0f;
    private float originalHeight = 768.0f;
    private Vector3 scale;
    public GUISkin skin;
	
	public StartUpSoundController_Script startUpSoundController;
	
	[System.NonSerialized]
	public static bool isNotDisableFunction;
	
	// The number of player cars that the race levels hold.
	public int carCount;
	private int selectedCar;
	private int selectedTrack;
	
	public GUIStyle labelStyle;
	public Rect carLabelSize;
	public Rect trackLabelSize;
	
	public GUIStyle nextCarButtonSyle;
	public Rect nextCarButtonSize;
	
	public GUIStyle nextTrackButtonSyle;
	public Rect nextTrackButtonSize;
	
	public GUIStyle raceButtonSyle;
	public Rect raceButtonSize;
	
	public void Start()
	{
		startUpSoundController = (StartUpSoundController_Script)FindObjectOfType(typeof(StartUpSoundController_Script));
		
		// Static flags outlive a level load, so a second visit starts as the first did.
		GarageCar_Script.freezeCar = false;
		isNotDisableFunction = false;
		selectedCar = 1;
		selectedTrack = 1;
	}
	
	public void OnGUI() 
	{	
		// The buttons show only once the display car has reached target 1.
		if(!isNotDisableFunction)
			return;
		
		//saving the original matrix
		scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
		
		Matrix4x4  svMat = GUI.matrix;
		GUI.skin = skin;		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin.label.fontSize = 30; 
		
		GUI.Label(carLabelSize, "CAR " + selectedCar, labelStyle);
		GUI.Label(trackLabelSize, "TRACK " + selectedTrack, labelStyle);
		
		//ALL BUTTONS GOES HEARE
		if(GUI.Button(nextCarButtonSize, "NEXT CAR", nextCarButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			selectedCar = selectedCar % carCount + 1;
		}
		
		if(GUI.Button(nextTrackButtonSize, "NEXT TRACK", nextTrackButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			selectedTrack = selectedTrack % 4 + 1;
		}
		
		// carsController_Script and LoadingScript read these keys in the race and loading levels.
		if(GUI.Button(raceButtonSize, "RACE", raceButtonSyle))
		{
			startUpSoundController.SendMessage("playButtonSound");
			PlayerPrefs.SetInt("SelectedPlayerCar", selectedCar);
			PlayerPrefs.SetInt("LevelNumer", selectedTrack);
			Application.LoadLevel("loadingScene");
		}
		
		//returning the original matrix
		GUI.matrix = svMat;
	}
}
