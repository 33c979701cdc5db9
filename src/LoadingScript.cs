/*
 * Loads a gameplay scene asynchronously, chosen by the stored LevelNumer value 1 to 4; any other
 * value leaves loadLevel null.
 */
using UnityEngine;
using System.Collections;

public class LoadingScript : MonoBehaviour {
	
	
	string loadLevel; 
	
	 IEnumerator Start() {
		
		switch(PlayerPrefs.GetInt("LevelNumer")) 
		{
			case 1:
				loadLevel = "gamePlayScene 1";
				break;
			case 2:
				loadLevel = "gamePlayScene 2";
				break;
			case 3:
				loadLevel = "gamePlayScene 3";
				break;
			case 4:
				loadLevel = "gamePlayScene 4";
				break;
		}
		
		yield return Application.LoadLevelAsync(loadLevel);
	
	}
	

	
}
