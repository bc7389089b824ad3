/*
 * Shows the static bonusscore as a "Credits:" label on this object's GUIText, refreshed every
 * frame.
 */
using UnityEngine;

public class Bonus_Score : MonoBehaviour {
	
	//the player's initial score for every game
	public static int bonusscore = 200;
	
	//update the player's current score
	public void updateScoreBy(int deltaScore) {
		ScoreManipulator.score += deltaScore;
	}
	
	
	void Update() {
		guiText.text = "Credits: " + bonusscore;
	}
}
