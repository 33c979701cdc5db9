using UnityEngine;

/// <summary>
/// Sits on each player car; the pause menu turns the controls off and on.
/// </summary>
public class PlayerCar_Script : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool disableControls;
}
