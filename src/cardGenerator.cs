/*
 * Deals a memory-card grid at start. The scene's objects tagged Cards are shuffled, then each of
 * the 20 grid positions, shuffled too, gets a new parent holding a card copy and a shadow plane.
 * Index i/2 copies each of the first ten shuffled cards twice, so at least ten tagged cards are
 * needed. The allCards container is destroyed afterwards.
 */
using UnityEngine;

public class cardGenerator : MonoBehaviour {
	// holds all the location of the cards
	public UnityScript.Lang.Array cardLocations = new UnityScript.Lang.Array( 
		new Vector3(-1.8f,0,0), 
		new Vector3(-0.6f,0,0), 
		new Vector3(0.6f,0,0), 
		new Vector3(1.8f,0,0), 
		new Vector3(-1.8f,0,-1.2f), 
		new Vector3(-0.6f,0,-1.2f), 
		new Vector3(0.6f,0,-1.2f), 
		new Vector3(1.8f,0,-1.2f), 
		new Vector3(-1.8f,0,-2.4f), 
		new Vector3(-0.6f,0,-2.4f), 
		new Vector3(0.6f,0,-2.4f), 
		new Vector3(1.8f,0,-2.4f),
		new Vector3(-1.8f,0,-3.6f), 
		new Vector3(-0.6f,0,-3.6f), 
		new Vector3(0.6f,0,-3.6f), 
		new Vector3(1.8f,0,-3.6f),
		new Vector3(-1.8f,0,-4.8f), 
		new Vector3(-0.6f,0,-4.8f), 
		new Vector3(0.6f,0,-4.8f), 
		new Vector3(1.8f,0,-4.8f) );

	public GameObject allCards; 
	public GameObject parentObject; 
	public GameObject shadowPlane; 

	public object usedCardLocation;
	public UnityScript.Lang.Array uniqueCard = new UnityScript.Lang.Array();
	
	public void Start () {
		// loads all the prefabs
		uniqueCard = (UnityScript.Lang.Array)GameObject.FindGameObjectsWithTag("Cards");
		// shuffle cards
		for (int i = 0; i <= (uniqueCard.length - 1); i++){
			// Fisher-Yates shuffle: swap entry i with a random entry from i to the end, since the
			// int Random.Range excludes its upper bound.
			int position = Random.Range(i, uniqueCard.length); 
			usedCardLocation = uniqueCard[i];
			uniqueCard[i] = uniqueCard[position];
			uniqueCard[position] = usedCardLocation;
		}
		
		for (int i = 0; i <= (cardLocations.length - 1); i++){
			// Shuffles inline, so position i is already final when the card is placed there; for i
			// from 0 to 19, i/2 runs 0 to 9.
			int position = Random.Range(i, cardLocations.length); 
			usedCardLocation = cardLocations[i];
			cardLocations[i] = cardLocations[position];
			cardLocations[position] = usedCardLocation;
		
			GameObject thisCard = Instantiate((Object)uniqueCard[i/2], new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			// The shadow sits 0.05 below the card, and parenting both keeps that offset when the
			// parent moves.
			GameObject shadowObj = Instantiate(shadowPlane, new Vector3(0, -0.05f, 0), Quaternion.identity) as GameObject;
			
			GameObject parentCard = Instantiate(parentObject, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
			thisCard.transform.parent = parentCard.transform;
			shadowObj.transform.parent = parentCard.transform;
			
			parentCard.transform.position = (Vector3)cardLocations[i];
		}
		// destoy the container for all cards 
		Destroy (allCards, 0.1f);
		
	}
}
