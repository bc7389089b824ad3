/*
 * Draws a random suit and rank for the dealer's face-up card, shows it as a textured card object,
 * and places one face-down second dealer card. The draw happens once some other code sets
 * MakeThe1st, and the result is checked each frame against the player's two cards held by the
 * ScriptBJ component on the "BG" object. On a match the card object is destroyed and a new draw is
 * requested for the next frame. Each frame also checks by name whether the card object exists,
 * which decides whether a new one is made. The texture is set only on the frame the card object is
 * created.
 */
using UnityEngine;

[System.Serializable]
public class firstDealerCard : MonoBehaviour {

	/// <summary>
	/// MakeThe1st is a one-shot request that Update clears as soon as it draws.
	/// isNotCratedTheSecondCard becomes true once the face-down card is made, which stops any
	/// further second cards.
	/// </summary>
	public bool MakeThe1st, isNotCratedTheSecondCard;
	/// <summary>
	/// Set again at the start of every frame: true when a "firstCard DEaler(Clone)" object exists
	/// in the scene, false otherwise.
	/// </summary>
	public bool isNotCrated;

	/// <summary>
	/// Raw Random.value draws. Both stay 0 until the first request, and the positive-value guard
	/// before the match check keeps that check from running until then.
	/// </summary>
	private float extractDealer1Number;
	private float extractDealer1Type;
	/// <summary>
	/// Suit code 1 to 4, shown with the spade, heart, club and diamond textures in that order.
	/// </summary>
	public int firstDealerHandType;
	/// <summary>
	/// Rank code 1 to 13. Rank 1 shows the ace texture and 2 to 13 show the matching numbered
	/// texture.
	/// </summary>
	public int firstDealerHandNumber;
	/// <summary>
	/// Set and used within the same Update call, then cleared right after the card object is
	/// created.
	/// </summary>
	public bool makeTheDealerFirstCard;
	/// <summary>
	/// Prefab instantiated for the face-up dealer card. Its clone name is what the name lookups in
	/// Update search for.
	/// </summary>
	public GameObject bq;
	
	//SPADE
	public Texture AS;
	public Texture twoS;
	public Texture threeS;
	public Texture fourS;
	public Texture fiveS;
	public Texture sixS;
	public Texture sevenS;
	public Texture eightS;
	public Texture nineS;
	public Texture tenS;
	public Texture elevenS;
	public Texture twelveS;
	public Texture thirteenS;
	public Texture back;
	//HEART
	public Texture Ah;
	public Texture twoH;
	public Texture threeH;
	public Texture fourH;
	public Texture fiveH;
	public Texture sixH;
	public Texture sevenH;
	public Texture eightH;
	public Texture nineH;
	public Texture tenH;
	public Texture elevenH;
	public Texture twelveH;
	public Texture thirteenH;
	//CLUB
	public Texture AC;
	public Texture twoC;
	public Texture threeC;
	public Texture fourC;
	public Texture fiveC;
	public Texture sixC;
	public Texture sevenC;
	public Texture eightC;
	public Texture nineC;
	public Texture tenC;
	public Texture elevenC;
	public Texture twelveC;
	public Texture thirteenC;
	//DIAMOND
	public Texture AD;
	public Texture twoD;
	public Texture threeD;
	public Texture fourD;
	public Texture fiveD;
	public Texture sixD;
	public Texture sevenD;
	public Texture eightD;
	public Texture nineD;
	public Texture tenD;
	public Texture elevenD;
	public Texture twelveD;
	public Texture thirteenD;
	
	/// <summary>
	/// Prefab for the second dealer card, which is always given the back texture.
	/// </summary>
	public GameObject secondDealerCard;


	// Use this for initialization

	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {

		// This lookup runs before any instantiation in this frame, so a card created later in the
		// frame is only seen as existing on the next frame.
		GameObject is1stDealerCreated = GameObject.Find("firstCard DEaler(Clone)");

		GameObject BG = GameObject.Find("BG");
		// The "BG" object and its ScriptBJ component must exist, since the player's card fields
		// are read from it without a null check.
		ScriptBJ outputPlayerHands = (ScriptBJ)BG.GetComponent(typeof(ScriptBJ));

		if(is1stDealerCreated != null)
		   isNotCrated = true;
		else isNotCrated = false;

		// Local flag, so it can only be true on the frame a draw happens.
		bool makeTheSecondCard = false;
		
		if(MakeThe1st){

						// The face-down card is requested only alongside a draw and only while
						// none has been made yet.
						if(!isNotCratedTheSecondCard)
								makeTheSecondCard = true;

						extractDealer1Type = Random.value;
						extractDealer1Number = Random.value;
						MakeThe1st = false;
		}
		
		// Splits the draw into four equal quarters. For example, 0.3 is above 0.25 and at most
		// 0.5, so the suit is 2.
		if(extractDealer1Type <= 0.25f && extractDealer1Type > 0)
			firstDealerHandType = 1;
		if(extractDealer1Type <= 0.5f && extractDealer1Type > 0.25f)
			firstDealerHandType = 2;
		if(extractDealer1Type > 0.5f && extractDealer1Type <= 0.75f)
			firstDealerHandType = 3;
		if(extractDealer1Type > 0.75f && extractDealer1Type <= 1f)
			firstDealerHandType = 4;
		
		// Splits the draw into 13 bands, each 1/13 wide. For example, 0.3 lies between
		// 0.2307692307 and 0.3076923076, so the rank is 4. A value exactly on a band edge matches
		// no branch and keeps the previous rank.
		if(extractDealer1Number < 0.0769230769f && extractDealer1Number > 0)
			firstDealerHandNumber = 1;
		if(extractDealer1Number < 0.1538461538f && extractDealer1Number > 0.0769230769f)
			firstDealerHandNumber = 2;
		if(extractDealer1Number < 0.2307692307f && extractDealer1Number > 0.1538461538f)
			firstDealerHandNumber = 3;
		if(extractDealer1Number < 0.3076923076f && extractDealer1Number > 0.2307692307f)
			firstDealerHandNumber = 4;
		if(extractDealer1Number < 0.3846153846f && extractDealer1Number > 0.3076923076f)
			firstDealerHandNumber = 5;
		if(extractDealer1Number < 0.4615384615f && extractDealer1Number > 0.3846153846f)
			firstDealerHandNumber = 6;
		if(extractDealer1Number < 0.5384615384f && extractDealer1Number > 0.4615384615f)
			firstDealerHandNumber = 7;
		if(extractDealer1Number < 0.6153846153f && extractDealer1Number > 0.5384615384f)
			firstDealerHandNumber = 8;
		if(extractDealer1Number < 0.6923076923f && extractDealer1Number > 0.6153846153f)
			firstDealerHandNumber = 9;
		if(extractDealer1Number < 0.7692307692f && extractDealer1Number > 0.6923076923f)
			firstDealerHandNumber = 10;
		if(extractDealer1Number < 0.8461538460f && extractDealer1Number > 0.7692307692f)
			firstDealerHandNumber = 11;
		if(extractDealer1Number < 0.923076923f && extractDealer1Number > 0.8461538460f)
			firstDealerHandNumber = 12;
		if(extractDealer1Number < 1f && extractDealer1Number > 0.923076923f)
			firstDealerHandNumber = 13;
		
		
		
		GameObject resetCard; 
		// This runs on every frame after the first draw, not only on the draw frame. So if a
		// player card later comes to equal the dealer card, the dealer card is still removed and
		// redrawn.
		if(extractDealer1Type > 0 && extractDealer1Number > 0)
			if((outputPlayerHands.playerHandType == firstDealerHandType && outputPlayerHands.playerHandNumber == firstDealerHandNumber )|| (outputPlayerHands.secondplayerHandNumber == firstDealerHandNumber && outputPlayerHands.secondplayerHandType ==firstDealerHandType  )){
						Debug.Log("the same");
						// Found by its clone name. The redraw flag takes effect on the next
						// frame's Update.
						resetCard = GameObject.Find("firstCard DEaler(Clone)");
						Destroy(resetCard);
						MakeThe1st = true;
		}else if(!isNotCrated)
			makeTheDealerFirstCard = true;

		// Both start as null each frame, so the texture block below runs only on the frame a card
		// is actually instantiated.
		GameObject secondDealerCardContainer = null;

		GameObject makeFirstDealerCard = null;
		
		if(makeTheDealerFirstCard){
						
						// Placed 2 units left of, 1 above and 3 behind this object's position.
						makeFirstDealerCard = (GameObject)Instantiate(bq, new Vector3(transform.position.x - 2, transform.position.y + 1, transform.position.z + 3), Quaternion.identity);
						makeTheDealerFirstCard = false;

		}
		// The face-down card is made in the draw frame, before the matching check has a chance to
		// reject the drawn card. A later redraw does not make it again, because the flag set below
		// stays true.
		if(makeTheSecondCard && !isNotCratedTheSecondCard){
						secondDealerCardContainer = (GameObject)Instantiate(secondDealerCard, new Vector3(transform.position.x , transform.position.y + 1, transform.position.z + 3), Quaternion.identity);
			
						// Always shown face down. Its suit and rank are not chosen in this class.
						secondDealerCardContainer.renderer.material.mainTexture = back;
						isNotCratedTheSecondCard = true;
		}
		
		// If the suit or rank changes after creation, the existing card keeps its texture. Only a
		// newly instantiated card picks up the current values.
		if(makeFirstDealerCard != null){
		// Suit 1 uses the spade textures, with rank 1 shown as the ace.
		if(firstDealerHandType == 1){
			if(firstDealerHandNumber == 1)
				makeFirstDealerCard.renderer.material.mainTexture = AS;
			if(firstDealerHandNumber == 2)
				makeFirstDealerCard.renderer.material.mainTexture = twoS;
			if(firstDealerHandNumber == 3)
				makeFirstDealerCard.renderer.material.mainTexture = threeS;						
			if(firstDealerHandNumber == 4)
				makeFirstDealerCard.renderer.material.mainTexture = fourS;						
			if(firstDealerHandNumber == 5)
				makeFirstDealerCard.renderer.material.mainTexture = fiveS;						
			if(firstDealerHandNumber == 6)
				makeFirstDealerCard.renderer.material.mainTexture = sixS;						
			if(firstDealerHandNumber == 7)
				makeFirstDealerCard.renderer.material.mainTexture = sevenS;						
			if(firstDealerHandNumber == 8)
				makeFirstDealerCard.renderer.material.mainTexture = eightS;						
			if(firstDealerHandNumber == 9)
				makeFirstDealerCard.renderer.material.mainTexture = nineS;						
			if(firstDealerHandNumber == 10)
				makeFirstDealerCard.renderer.material.mainTexture = tenS;						
			if(firstDealerHandNumber == 11)
				makeFirstDealerCard.renderer.material.mainTexture = elevenS;						
			if(firstDealerHandNumber == 12)
				makeFirstDealerCard.renderer.material.mainTexture = twelveS;						
			if(firstDealerHandNumber == 13)
				makeFirstDealerCard.renderer.material.mainTexture = thirteenS;
		}
		// Suit 2 uses the heart textures.
		if(firstDealerHandType == 2){
			if(firstDealerHandNumber == 1)
				makeFirstDealerCard.renderer.material.mainTexture = Ah;
			if(firstDealerHandNumber == 2)
				makeFirstDealerCard.renderer.material.mainTexture = twoH;
			if(firstDealerHandNumber == 3)
				makeFirstDealerCard.renderer.material.mainTexture = threeH;						
			if(firstDealerHandNumber == 4)
				makeFirstDealerCard.renderer.material.mainTexture = fourH;						
			if(firstDealerHandNumber == 5)
				makeFirstDealerCard.renderer.material.mainTexture = fiveH;						
			if(firstDealerHandNumber == 6)
				makeFirstDealerCard.renderer.material.mainTexture = sixH;						
			if(firstDealerHandNumber == 7)
				makeFirstDealerCard.renderer.material.mainTexture = sevenH;						
			if(firstDealerHandNumber == 8)
				makeFirstDealerCard.renderer.material.mainTexture = eightH;						
			if(firstDealerHandNumber == 9)
				makeFirstDealerCard.renderer.material.mainTexture = nineH;						
			if(firstDealerHandNumber == 10)
				makeFirstDealerCard.renderer.material.mainTexture = tenH;						
			if(firstDealerHandNumber == 11)
				makeFirstDealerCard.renderer.material.mainTexture = elevenH;						
			if(firstDealerHandNumber == 12)
				makeFirstDealerCard.renderer.material.mainTexture = twelveH;						
			if(firstDealerHandNumber == 13)
				makeFirstDealerCard.renderer.material.mainTexture = thirteenH;
		}
		// Suit 3 uses the club textures.
		if(firstDealerHandType == 3){
			if(firstDealerHandNumber == 1)
				makeFirstDealerCard.renderer.material.mainTexture = AC;
			if(firstDealerHandNumber == 2)
				makeFirstDealerCard.renderer.material.mainTexture = twoC;
			if(firstDealerHandNumber == 3)
				makeFirstDealerCard.renderer.material.mainTexture = threeC;						
			if(firstDealerHandNumber == 4)
				makeFirstDealerCard.renderer.material.mainTexture = fourC;						
			if(firstDealerHandNumber == 5)
				makeFirstDealerCard.renderer.material.mainTexture = fiveC;						
			if(firstDealerHandNumber == 6)
				makeFirstDealerCard.renderer.material.mainTexture = sixC;						
			if(firstDealerHandNumber == 7)
				makeFirstDealerCard.renderer.material.mainTexture = sevenC;						
			if(firstDealerHandNumber == 8)
				makeFirstDealerCard.renderer.material.mainTexture = eightC;						
			if(firstDealerHandNumber == 9)
				makeFirstDealerCard.renderer.material.mainTexture = nineC;						
			if(firstDealerHandNumber == 10)
				makeFirstDealerCard.renderer.material.mainTexture = tenC;						
			if(firstDealerHandNumber == 11)
				makeFirstDealerCard.renderer.material.mainTexture = elevenC;						
			if(firstDealerHandNumber == 12)
				makeFirstDealerCard.renderer.material.mainTexture = twelveC;						
			if(firstDealerHandNumber == 13)
				makeFirstDealerCard.renderer.material.mainTexture = thirteenC;
		}
		// Suit 4 uses the diamond textures. A suit or rank of 0 matches no branch, so the new card
		// keeps the prefab's own texture.
		if(firstDealerHandType == 4){
			if(firstDealerHandNumber == 1)
				makeFirstDealerCard.renderer.material.mainTexture = AD;
			if(firstDealerHandNumber == 2)
				makeFirstDealerCard.renderer.material.mainTexture = twoD;
			if(firstDealerHandNumber == 3)
				makeFirstDealerCard.renderer.material.mainTexture = threeD;						
			if(firstDealerHandNumber == 4)
				makeFirstDealerCard.renderer.material.mainTexture = fourD;						
			if(firstDealerHandNumber == 5)
				makeFirstDealerCard.renderer.material.mainTexture = fiveD;						
			if(firstDealerHandNumber == 6)
				makeFirstDealerCard.renderer.material.mainTexture = sixD;						
			if(firstDealerHandNumber == 7)
				makeFirstDealerCard.renderer.material.mainTexture = sevenD;						
			if(firstDealerHandNumber == 8)
				makeFirstDealerCard.renderer.material.mainTexture = eightD;						
			if(firstDealerHandNumber == 9)
				makeFirstDealerCard.renderer.material.mainTexture = nineD;						
			if(firstDealerHandNumber == 10)
				makeFirstDealerCard.renderer.material.mainTexture = tenD;						
			if(firstDealerHandNumber == 11)
				makeFirstDealerCard.renderer.material.mainTexture = elevenD;						
			if(firstDealerHandNumber == 12)
				makeFirstDealerCard.renderer.material.mainTexture = twelveD;						
			if(firstDealerHandNumber == 13)
				makeFirstDealerCard.renderer.material.mainTexture = thirteenD;
		}
		}
	}
}
