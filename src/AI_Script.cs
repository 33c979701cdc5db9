using UnityEngine;

/// <summary>
/// AI car: carsController_Script hands it the player's selected car when the race starts.
/// </summary>
public class AI_Script : MonoBehaviour {
	
	public GameObject playerCar;
	
	public void getPlayerCar(GameObject car)
	{
		playerCar = car;
	}
}
