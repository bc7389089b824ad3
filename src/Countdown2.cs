/*
 * Counts a fifty-second timer down each frame and shows the seconds left; when it runs out, it
 * adds 5000 to the shared score if no Cards-tagged objects remain, then loads level "0".
 */
using UnityEngine;

public class Countdown2 : MonoBehaviour {
	public static int score = ScoreManipulator.score;
	public float timeLeft = 50;

	public void updateScoreBy(int deltaScore)
	{
		ScoreManipulator.score += deltaScore;
	}
	public void Update(){
		timeLeft -= Time.deltaTime;
			if(timeLeft <= 0){
				Destroy(gameObject);
				guiText.text = "Thanks for Playing!";
				// The bonus depends only on the count of Cards-tagged objects at timeout.
				if(GameObject.FindGameObjectsWithTag("Cards").Length == 0) updateScoreBy(5000);
				Destroy (gameObject);
				Application.LoadLevel("0");
			} else {
				guiText.text = "Match All Cards For 5,000 Credits! Time left = " + (int)timeLeft + " seconds";
			}
		}
}
