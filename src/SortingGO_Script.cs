using UnityEngine;
using System.Linq;

public class SortingGO_Script : MonoBehaviour {
	
	/// <summary>
	/// Orders the objects by the number in their names, so "checkPoint2" comes before
	/// "checkPoint10".
	/// </summary>
	public static GameObject[] SortArray(GameObject[] array)
	{
		return array.OrderBy(go => int.Parse(new string(go.name.Where(char.IsDigit).ToArray()))).ToArray();
	}
}
