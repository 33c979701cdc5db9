using UnityEngine;

public class MoreGamesController_Script : MonoBehaviour {
	

	//NEW USER INTERFACES STUFF 
	
	private float originalWidth = 1024.0f;
    private float originalHeight = 768.0f;
    private Vector3 scale;
    public GUISkin skin;
	
	
	
	 
	public void Start()
	{
		
	} 
	public void Update()
	{
		
	}
	
	public void OnGUI() 
	{	
		//saving the original matrix
		scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
		
		Matrix4x4  svMat = GUI.matrix;
		GUI.skin = skin;		
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.skin.label.fontSize = 30; 
		
		//ALL BUTTONS GOES HEARE
		if( GUI.Button(new Rect(100, originalHeight-120, 100, 100), "Back"))
		{
			Application.LoadLevel("mainMenuScene"); 
		}
		
		
		//returning the original matrix
		GUI.matrix = svMat;
	}
	
}
