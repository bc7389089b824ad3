/*
 * Draws a 100 by 50 MAIN MENU button at the bottom-left that loads the 0Menu scene.
 */
using UnityEngine;

public class Intro : MonoBehaviour {

	public void OnGUI(){
				if (GUI.Button(new Rect(0,Screen.height -50,100,50), "MAIN MENU"))
			Application.LoadLevel("0Menu");
	}
}
