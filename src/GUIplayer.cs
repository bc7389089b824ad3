using UnityEngine;

public class GUIplayer : MonoBehaviour {
	public int pointP;
				public void Update () {
		
				var init = true;
				GameObject moneyScore = GameObject.Find("Bet");
		
		//pull script
		var jfd = (moneyScore.GetComponent("computer_script") as computer_script);
		
		//if win, lose or push
		if (jfd.win == init){
			guiText.text = "WINNER!";
		}
		else if (jfd.lose == init){
			guiText.text = "LOSE";
		}
		else if (jfd.nothing == init){
			guiText.text = "PUSH";
		}
		else guiText.text = "" + pointP;
		
				
		
		}
}
