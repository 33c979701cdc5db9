/*
 * Tracks a six-car race for the heads-up display. Each frame it turns lap and checkpoint counts
 * into scores, ranks the player against five enemy cars, builds the position, lap and wrong-way
 * strings, and draws them in OnGUI. Lap and checkpoint counts are public static fields, so code
 * outside this class advances them; this class resets them in Start and otherwise only reads them.
 * Start must run first, because it activates the selected car, hands that car to the five AI cars
 * and collects the sorted checkpoint list that wrongWayIndication indexes. Update runs its steps
 * in a fixed order, so positions use the lap offsets computed in the same frame.
 */
using UnityEngine;

[System.Serializable]
public class carsController_Script : MonoBehaviour {

	
	/// <summary>
	/// Every GUI rectangle in OnGUI is laid out at this design resolution and then scaled to the
	/// real screen.
	/// </summary>
	private float originalWidth = 1024;  // define here the original resolution
	private float originalHeight = 768; // you can add more resolutions by adding if the width == 400 f.ex...
	private Vector3 scale;
	
	public GUISkin skin;	// THE SKIN
	
	
	
	/// <summary>
	/// Indexed by the saved car choice minus one, so a saved choice of 1 selects element 0.
	/// </summary>
	public GameObject[] playerCarArray;
	public GameObject[] enemyCarArray;
	
	
	private GameObject[] checkPointsArray;
	
	//------------------------------------------
	// car lap controllers
	//------------------------------------------
	[System.NonSerialized]
	static public int player_lapCount;
	[System.NonSerialized]
	static public int enemy1_lapCount;
	[System.NonSerialized]
	static public int enemy2_lapCount;
	[System.NonSerialized]
	static public int enemy3_lapCount;
	[System.NonSerialized]
	static public int enemy4_lapCount;
	[System.NonSerialized]
	static public int enemy5_lapCount;
	
	/// <summary>
	/// Lap-based score offsets that manageCarLaps derives from the static lap counts. Each lap is
	/// worth 1200, so a car a lap ahead outranks any car that is fewer than 1200 checkpoints ahead
	/// of it.
	/// </summary>
	public int player_lapCountCheck;
	public int enemy1_lapCountCheck;
	public int enemy2_lapCountCheck;
	public int enemy3_lapCountCheck;
	public int enemy4_lapCountCheck;
	public int enemy5_lapCountCheck;
	
	[System.NonSerialized]
	static public int player_checkPoint;
	[System.NonSerialized]
	static public int enemy1_checkPoint;
	[System.NonSerialized]
	static public int enemy2_checkPoint;
	[System.NonSerialized]
	static public int enemy3_checkPoint;
	[System.NonSerialized]
	static public int enemy4_checkPoint;
	[System.NonSerialized]
	static public int enemy5_checkPoint;
	
	
	//------------------------------------------
	// car position controllers
	//------------------------------------------
	
	
	
	
	
	public int player_Postion;
	public int enemy1_Postion;
	public int enemy2_Postion;
	public int enemy3_Postion;
	public int enemy4_Postion;
	public int enemy5_Postion;
	
	/// <summary>
	/// Holds the five enemy scores; displayPositions overwrites indexes 0 to 4 every frame and then
	/// sorts them in place.
	/// </summary>
	public UnityScript.Lang.Array positionArray = new UnityScript.Lang.Array();
	private string positionText;
	
	private string lapText;
	
	//-------------------------------------
	// wrong way indication text
	//-------------------------------------
	
	private string wrongWayText;
	public GUIStyle randomTextStyle;
	public GUIStyle speedTextStyle;
	
	
	//------------------------------
	// Start
	//------------------------------
	public virtual void Start () {
		// Static fields keep their values across scene loads, so a new race has to zero them here
		// or it would carry on the counts from the previous race.
		player_lapCount = 0;
		enemy1_lapCount = 0;
		enemy2_lapCount = 0;
		enemy3_lapCount = 0;
		enemy4_lapCount = 0;
		enemy5_lapCount = 0;
		
		player_lapCountCheck = 0;
		enemy1_lapCountCheck = 0;
		enemy2_lapCountCheck = 0;
		enemy3_lapCountCheck = 0;
		enemy4_lapCountCheck = 0;
		enemy5_lapCountCheck = 0;
		
		player_checkPoint = 0;
		enemy1_checkPoint = 0;
		enemy2_checkPoint = 0;
		enemy3_checkPoint = 0;
		enemy4_checkPoint = 0;
		enemy5_checkPoint = 0;
		
		player_Postion = 0;
		enemy1_Postion = 0;
		enemy2_Postion = 0;
		enemy3_Postion = 0;
		enemy4_Postion = 0;
		enemy5_Postion = 0;
		
		
		// active the selected car from carSelect scene
		playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1].SetActive(true);
		
		
		
		
		//------------------------------------
		// send selected player car game object to all the ai script1 to calculate the was pont
		//------------------------------------
		GameObject.Find("Enemy_AICar01").GetComponent("AI_Script1").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		// Each enemy is found by its scene object name and an AI component type name, and the cars
		// use different component types; renaming an object or a component breaks this handoff.
		GameObject.Find("Enemy_AICar02").GetComponent("AI_Script").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		GameObject.Find("Enemy_AICar03").GetComponent("AI_Script2").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		GameObject.Find("Enemy_AICar04").GetComponent("AI_Script3").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		GameObject.Find("Enemy_AICar05").GetComponent("AI_Script3").SendMessage("getPlayerCar", playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1]);
		//---------------------------------------
		checkPointsArray = GameObject.FindGameObjectsWithTag("checkPoints");
		checkPointsArray = SortingGO_Script.SortArray(checkPointsArray);
		
	}
	
	//------------------------------
	// Update
	//------------------------------
	public virtual void Update () {
		// Lap offsets must be updated before positions are computed from them; the wrong-way check
		// only needs the checkpoint count.
		manageCarLaps();
		displayPositions();
		displayLaps();
		wrongWayIndication();
	}
	//------------------------------
	// all cars lap controllers
	//------------------------------
	public virtual void manageCarLaps (){
		//------------------------------
		switch (player_lapCount){
			// Lap counts 0 to 4 map to 0, 1200, 2400, 3600 and 4800. Any other count falls to
			// default and keeps the previous offset, so a count of 5 still scores 4800.
			case 0:
				player_lapCountCheck = 0;
				break;
			case 1:
				player_lapCountCheck = 1200;
				break;
			case 2:
				player_lapCountCheck = 2400;
				break;
			case 3:
				player_lapCountCheck = 3600;
				break;
			case 4:
				player_lapCountCheck = 4800;
				break;
			default:break;
		}
		//------------------------------	
		switch (enemy1_lapCount){
			case 0:
				enemy1_lapCountCheck = 0;
				break;
			case 1:
				enemy1_lapCountCheck = 1200;
				break;
			case 2:
				enemy1_lapCountCheck = 2400;
				break;
			case 3:
				enemy1_lapCountCheck = 3600;
				break;
			case 4:
				enemy1_lapCountCheck = 4800;
				break;
			default:break;
		}
		//------------------------------
		switch (enemy2_lapCount){
			case 0:
				enemy2_lapCountCheck = 0;
				break;
			case 1:
				enemy2_lapCountCheck = 1200;
				break;
			case 2:
				enemy2_lapCountCheck = 2400;
				break;
			case 3:
				enemy2_lapCountCheck = 3600;
				break;
			case 4:
				enemy2_lapCountCheck = 4800;
				break;
			default:break;
		}
		//------------------------------
		switch (enemy3_lapCount){
			case 0:
				enemy3_lapCountCheck = 0;
				break;
			case 1:
				enemy3_lapCountCheck = 1200;
				break;
			case 2:
				enemy3_lapCountCheck = 2400;
				break;
			case 3:
				enemy3_lapCountCheck = 3600;
				break;
			case 4:
				enemy3_lapCountCheck = 4800;
				break;
			default:break;
		}
		//------------------------------
		switch (enemy4_lapCount){
			case 0:
				enemy4_lapCountCheck = 0;
				break;
			case 1:
				enemy4_lapCountCheck = 1200;
				break;
			case 2:
				enemy4_lapCountCheck = 2400;
				break;
			case 3:
				enemy4_lapCountCheck = 3600;
				break;
			case 4:
				enemy4_lapCountCheck = 4800;
				break;
			default:break;
		}
		//------------------------------
		switch (enemy5_lapCount){
			case 0:
				enemy5_lapCountCheck = 0;
				break;
			case 1:
				enemy5_lapCountCheck = 1200;
				break;
			case 2:
				enemy5_lapCountCheck = 2400;
				break;
			case 3:
				enemy5_lapCountCheck = 3600;
				break;
			case 4:
				enemy5_lapCountCheck = 4800;
				break;
			default:break;
		}
	}
	
	
	
	public virtual void displayLaps(){
		// Shows the player's lap count over a fixed total of 2, for example 1/2.
		lapText = player_lapCount + "/" + "2";
	}
	
	
	
	//------------------------------
	// positions controllers
	//------------------------------
	public virtual void  displayPositions (){
		// The score is checkpoints passed plus the lap offset; for example, lap count 1 and
		// checkpoint 5 give 1205.
		player_Postion =  player_checkPoint + player_lapCountCheck ;
		
		positionArray[0] = enemy1_checkPoint + enemy1_lapCountCheck;
		positionArray[1] = enemy2_checkPoint + enemy2_lapCountCheck;
		positionArray[2] = enemy3_checkPoint + enemy3_lapCountCheck;
		positionArray[3] = enemy4_checkPoint + enemy4_lapCountCheck;
		positionArray[4] = enemy5_checkPoint + enemy5_lapCountCheck;
		
		// The reads below treat index 4 as the leading enemy, which relies on sort ordering the
		// scores from low to high.
		positionArray.sort();
		
		
		int first = (int) positionArray[4];
		int second = (int) positionArray[3];
		int third = (int) positionArray[2];
		int fourth = (int) positionArray[1];
		int fifth = (int) positionArray[0];
		
		
        // A player who ties an enemy's score takes the better place. The saved position is
        // written every frame.
        if (player_Postion >= first) {
            positionText = "1/6";
            PlayerPrefs.SetInt("PlayerPosition", 1) ;
        }
        // The ranges are disjoint and, with the scores sorted, together cover every value, so
        // exactly one branch sets the text each frame.
        if (player_Postion < first && player_Postion >= second) {
            positionText = "2/6";
            PlayerPrefs.SetInt("PlayerPosition", 2) ;
        }
        // Example: enemy scores 0, 1200, 1203, 1210 and 2400 with the player at 1205 give first
        // 2400, second 1210 and third 1203, so only this test passes and the text becomes 3/6.
        if (player_Postion < second && player_Postion >= third) {
            positionText = "3/6";
            PlayerPrefs.SetInt("PlayerPosition", 3) ;
        }
        if (player_Postion < third && player_Postion >= fourth) {
            positionText = "4/6";
            PlayerPrefs.SetInt("PlayerPosition", 4) ;
        }
        if (player_Postion < fourth && player_Postion >= fifth) {
            positionText = "5/6";
            PlayerPrefs.SetInt("PlayerPosition", 5) ;
        }
        // Scoring below the lowest enemy puts the player last and saves 6.
        if (player_Postion < fifth) {
            positionText = "6/6";
            PlayerPrefs.SetInt("PlayerPosition", 6) ;
        }
        
		
	}
	
	
	
	
	//------------------------------
	// Wrong way indication controller
	//------------------------------
	public virtual void  wrongWayIndication (){
		
		// Runs only once at least one checkpoint is passed, because it reads element
		// player_checkPoint minus 1, which must exist in checkPointsArray. A negative dot product
		// means the car faces more than 90 degrees away from that checkpoint's forward axis.
		if (player_checkPoint > 0 && Vector3.Dot(checkPointsArray[player_checkPoint-1].transform.forward, playerCarArray[PlayerPrefs.GetInt("SelectedPlayerCar")-1].transform.forward) < 0) {
		
			wrongWayText = "Wrong Way";
			
		}
		else {
			// Cleared in every other case, so the label disappears in the same frame the car turns
			// back.
			wrongWayText = "";	
			
		} 	
		
		
		
	}
	
	
	
	
	
	
	
	
	
	//------------------------------
	// GUI
	//------------------------------
	public virtual void OnGUI () {
		
		// Screen size divided by the 1024 by 768 design size. A 2048 by 1536 screen gives a scale
		// of 2, so the label placed at 380, 160 is drawn at 760, 320.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix; // save current matrix
		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale); // substitute matrix - only scale is altered from standard
		
		
		GUI.skin = skin; // set the GUI Skin
		// Font sizes are set on the assigned skin every frame, before any label is drawn.
		GUI.skin.button.fontSize = 30;
		GUI.skin.label.fontSize = 40;
		
		//--------------------------------
		// wrong way indication
		
		GUI.Label(new Rect(380, 160, 300 ,50), wrongWayText, randomTextStyle);
		
		
		// While paused, only the wrong-way label is drawn; the position and lap text are hidden.
		if (!PauseController_Script.paused)
		{
			//--------------------------------
			// position text
			GUI.Label (new Rect(10, 110 ,100 ,50), positionText, randomTextStyle);
			
			//--------------------------------
			// lap text
			GUI.Label(new Rect(930, 188, 100 ,50), lapText, randomTextStyle);
		}
		
		GUI.matrix = svMat; // restore matrix before returning
	}
}
