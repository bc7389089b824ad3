/*
 * Counts a 50-second timer down by each frame's Time.deltaTime and shows the whole seconds left in
 * the object's GUIText. At zero it adds howMuchIWillPlus3 to ScoreManipulator.score, saves and
 * flushes the score to PreviewLabs.PlayerPrefs, and loads scene "lep".
 */
using UnityEngine;
using PreviewLabs;

public class Countdownlepwin : MonoBehaviour {
	/// <summary>
	/// This copy is taken once, when the class is first used; the helpers change
	/// ScoreManipulator.score, not this field.
	/// </summary>
	public static int score = ScoreManipulator.score;
	public int howMuchIWillPlus3;
	public int howMuchIWillPlus2;
	public int howMuchIWillMinus;
	public float timeLeft = 50;
	public void MinusScore(int scoreToMinus)
	{
		ScoreManipulator.score += scoreToMinus;
	}
	public void PlusScore2(int scoreToPlus2)
	{
		ScoreManipulator.score += scoreToPlus2;
	}
	public void PlusScore3(int scoreToPlus3)
	{
		ScoreManipulator.score += scoreToPlus3;
	}
	public void updateScoreBy(int deltaScore)
	{
		ScoreManipulator.score += deltaScore;
	}
	void Awake(){
	} 
	public void Update(){
		timeLeft -= Time.deltaTime;
			if(timeLeft <= 0){
				Destroy(gameObject);
				guiText.text = "Thanks for Playing!";
			PlusScore3(howMuchIWillPlus3);
			PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
			PreviewLabs.PlayerPrefs.Flush();
			Destroy (gameObject);
			Application.LoadLevel("lep");
			} else { 
				// The cast drops the fraction, so 49.7 s left shows 49.
				guiText.text = "Match All Cards For 5,000 Credits! Time left = " + (int)timeLeft + " seconds";
			}
		}
}
