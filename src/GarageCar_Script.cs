/*
 * Drives a car with two powered front wheels each frame: engine RPM comes from the mean wheel rpm
 * times the current gear ratio, ShiftGears picks a gear, and torque is then applied, scaled by the
 * shared static speedFactor. Other scripts set the static freezeCar flag, which zeroes speedFactor
 * and locks X and Y position.
 */
using UnityEngine;

public class GarageCar_Script : MonoBehaviour {
		
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public float[] GearRatio;		
	public int CurrentGear;      
	public float EngineTorque = 600.0f; 
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	[System.NonSerialized]
	public static float speedFactor;
 		
	private float EngineRPM;
	
	//NEW USER INTERFACES STUFF 
	private float originalWidth = 1024.0f;
    private float originalHeight = 768.0f;
    private Vector3 scale;
    public GUISkin skin;
    [System.NonSerialized]
	public static bool freezeCar;
	
	
	 void Start () {
		rigidbody.centerOfMass = new Vector3(-0.013f , 0.0f , 0.0f);
	}
	
	
	void Update () {
		// Drag grows with speed, e.g. 50 units/s gives drag 0.2.
		rigidbody.drag = rigidbody.velocity.magnitude / 250;
		
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm)/2 * GearRatio[CurrentGear];
		ShiftGears();
		
		// Torque uses the speedFactor left by the previous frame, since it is reassigned below.
		FrontLeftWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * speedFactor;
		FrontRightWheel.motorTorque = EngineTorque / GearRatio[CurrentGear] * speedFactor;
		
		
		
		if(freezeCar)
		{
			speedFactor = 0;
			rigidbody.constraints =  RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionX;
		}
		else
		{
			speedFactor = 2.5f;	
			rigidbody.constraints = RigidbodyConstraints.None ;
		} 
		
	}
	
	
	
	
	void ShiftGears() {
		int AppropriateGear;
		// Upshift picks the lowest gear whose ratio keeps left-wheel rpm below the maximum; if
		// none does, the gear stays.
		if ( EngineRPM >= MaxEngineRPM ) {
			
			AppropriateGear = CurrentGear;
			
			for ( int i = 0; i < GearRatio.Length; i++ ) {
				if ( FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) {
					AppropriateGear = i;
					break;
				}
				
			}
			
			CurrentGear = AppropriateGear;
		}
		
		if ( EngineRPM <= MinEngineRPM ) {
			AppropriateGear = CurrentGear;

			for ( int j = GearRatio.Length-1; j >= 0; j-- ) {
				if ( FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM ) {
					AppropriateGear = j;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		}
	} 
	
	
}
