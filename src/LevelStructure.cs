/*
 * Holds the bonus round's size, set in the scene, and publishes itself through the static instance
 * in Awake.
 */
using UnityEngine;

public class LevelStructure : MonoBehaviour
{
	public static LevelStructure instance;

	public int numberOfColumns;
	public int numberOfRows;

	void Awake()
	{
		instance = this;
	}
}
