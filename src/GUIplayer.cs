/*
 * Each frame, reads the result flags of computer_script on the object named Bet and shows a win,
 * lose or push message, or else the pointP score.
 */
using UnityEngine;

public class GUIplayer : MonoBehaviour {
	public int pointP;
				public void Update () {
		
				GameObject betButton = GameObject.Find("Bet");
		
		//pull script
		var computerScript = (betButton.GetComponent("computer_script") as computer_script);
		
		//if win, lose or push
		if (computerScript.win){
			guiText.text = "WINNER!";
		}
		else if (computerScript.lose){
			guiText.text = "LOSE";
		}
		else if (computerScript.nothing){
			guiText.text = "PUSH";
		}
		else guiText.text = "" + pointP;
		
				
		
		}
}
