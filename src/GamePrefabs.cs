/*
 * Publishes itself through the static instance in Awake, so other scripts can reach the wave,
 * field and particle prefabs assigned in the Inspector.
 */
using UnityEngine;

public class GamePrefabs : MonoBehaviour
{

	public static GamePrefabs instance;

	
	
	public GameObject horWavePrefab;
	public GameObject verWavePrefab;
	public GameObject electricFieldPrefab;
	public GameObject playingObjectBackPrefab;
	
	public GameObject starParticles;
	public GameObject jellyParticles;
	public GameObject smokeParticles;
	// Use this for initialization
	void Awake()
	{
		
		instance = this;
		
	}
	

}
