/*
 * Shows a Continue button from the start; one click clears gameover and the button no longer
 * appears.
 */
using UnityEngine;

[System.Serializable]
public class window : MonoBehaviour
{
	bool gameover;

	public window(){
		gameover = true;
	}
	
	public void OnGUI() 
	{
		if (gameover)
		
		if(GUI.Button (new Rect(100,70,50,50), "Continue")) 
		{
			gameover = false;
		}
	}
}
