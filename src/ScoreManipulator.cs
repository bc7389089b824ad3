/*
 * Holds the player's credits and the level-up counter for every game. Both start from the values
 * saved in PreviewLabs.PlayerPrefs; the scripts save them after each change.
 */
using UnityEngine;

public class ScoreManipulator : MonoBehaviour {

	public static int score = PreviewLabs.PlayerPrefs.GetInt("score", 0);
	public static int destroyBlock = PreviewLabs.PlayerPrefs.GetInt("destroyer", 0);
}
