/*
 * Any collision sets the shared static setTriggerOFF flag to true.
 */
using UnityEngine;

public class GarageTarget2Controller_Script1 : MonoBehaviour {

	[System.NonSerialized]
	public static bool setTriggerOFF;
	
	public void OnCollisionEnter(Collision other)
	{
		setTriggerOFF = true;  
	}
	
	
	
}
