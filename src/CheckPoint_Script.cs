using UnityEngine;

/// <summary>
/// Sits on each object tagged checkPoints. A car passing it moves that car's checkpoint and lap
/// counters in carsController_Script, from which the positions and laps are computed.
/// </summary>
public class CheckPoint_Script : MonoBehaviour {
	
	// Its place in the sorted checkpoints, from 1.
	public int checkPointNumber;
	private int lastCheckPoint;
	
	public void Start()
	{
		GameObject[] checkPointsArray = SortingGO_Script.SortArray(GameObject.FindGameObjectsWithTag("checkPoints"));
		checkPointNumber = System.Array.IndexOf(checkPointsArray, gameObject) + 1;
		lastCheckPoint = checkPointsArray.Length;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.GetComponent("PlayerCar_Script") != null)
			passCheckPoint(ref carsController_Script.player_checkPoint, ref carsController_Script.player_lapCount);
		
		switch(other.name)
		{
			case "Enemy_AICar01":
				passCheckPoint(ref carsController_Script.enemy1_checkPoint, ref carsController_Script.enemy1_lapCount);
				break;
			case "Enemy_AICar02":
				passCheckPoint(ref carsController_Script.enemy2_checkPoint, ref carsController_Script.enemy2_lapCount);
				break;
			case "Enemy_AICar03":
				passCheckPoint(ref carsController_Script.enemy3_checkPoint, ref carsController_Script.enemy3_lapCount);
				break;
			case "Enemy_AICar04":
				passCheckPoint(ref carsController_Script.enemy4_checkPoint, ref carsController_Script.enemy4_lapCount);
				break;
			case "Enemy_AICar05":
				passCheckPoint(ref carsController_Script.enemy5_checkPoint, ref carsController_Script.enemy5_lapCount);
				break;
		}
	}
	
	//------------------------------
	// A counter takes this checkpoint only when it is the next one, and checkpoint 1 right after
	// the last one ends a lap; any other pass changes nothing.
	//------------------------------
	void passCheckPoint(ref int checkPoint, ref int lapCount)
	{
		if(checkPoint + 1 == checkPointNumber)
			checkPoint = checkPointNumber;
		else if(checkPointNumber == 1 && checkPoint == lastCheckPoint)
		{
			lapCount++;
			checkPoint = 1;
		}
	}
}
