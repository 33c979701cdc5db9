/*
 * Any collision freezes the garage car and sets isNotDisableFunction.
 */
using UnityEngine;

public class GarageTarget1Controller_Script : MonoBehaviour {
	
	
	public void OnCollisionEnter(Collision other)
	{
		GarageCar_Script.freezeCar = true;
		GarageController_Script.isNotDisableFunction = true;  
	}
	
	
}
