/*
 * Draws a random suit and rank for the player's fourth card and shows it as a textured card
 * object. A draw starts when other code sets MakeThe4th. On that same frame the result is compared
 * with the player's two cards and the dealer card in ScriptBJ, the third card from
 * thirdCardScript, and the dealer's first card from firstDealerCard, all found on the "BG" object.
 * On a match the card object is destroyed and a redraw is requested for the next frame. Otherwise
 * the object is requested and created on the following frame, and the texture is applied in that
 * later frame.
 */
using UnityEngine;

[System.Serializable]
public class fourthCard : MonoBehaviour {
	
	/// <summary>
	/// One-shot request that Update clears when it draws new values.
	/// </summary>
	public bool MakeThe4th;
	/// <summary>
	/// Within this class it is only ever set to true, when the card object is created. After that,
	/// the creation request is not raised again.
	/// </summary>
	public bool isNotCrated;

	/// <summary>
	/// Raw Random.value draws. They stay 0 until the first request, so the suit and rank fields
	/// keep their defaults until then.
	/// </summary>
	private float extractPlayer4Number;
	private float extractPlayer4Type;
	/// <summary>
	/// Suit code 1 to 4, in spade, heart, club, diamond order, matching the texture groups below.
	/// </summary>
	public int fourthPlayerHandType;
	/// <summary>
	/// Rank code 1 to 13, where 1 shows the ace texture.
	/// </summary>
	public int fourthPlayerHandNumber;
	/// <summary>
	/// Raised in one Update call and used at the start of the next one, so creation lags the
	/// accepted draw by one frame.
	/// </summary>
	public bool makeThePlayerFourthCard;
		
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
	/// Prefab instantiated for the fourth card. The reset lookup below finds it by its clone name.
	/// </summary>
	public GameObject cardFourth;
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {

		GameObject BG = GameObject.Find("BG");	
		// The "BG" object and all three components read from it must exist, because none of the
		// lookups are null-checked.
		ScriptBJ outputPlayerHands = (ScriptBJ)BG.GetComponent(typeof(ScriptBJ));

		thirdCardScript outputThirdCard = (thirdCardScript)BG.GetComponent(typeof(thirdCardScript));
		firstDealerCard outputFirstDealerCard = (firstDealerCard)BG.GetComponent(typeof(firstDealerCard));

		// Limits the duplicate check to the frame of a fresh draw. A card drawn earlier is never
		// checked again.
		bool isNewlyExtracted = false;

		if(MakeThe4th){
			
			// A redraw after a match also comes through here, on the frame after MakeThe4th was
			// set again.
			extractPlayer4Type = Random.value;
			extractPlayer4Number = Random.value;
			isNewlyExtracted = true;
			MakeThe4th = false;
		}
		
		GameObject makeFourthcard = null;

		// Runs before this frame's suit and rank mapping. The mapping still happens before the
		// texture block, so the texture uses the values current at that point.
		if(makeThePlayerFourthCard){

						// Placed 4 units right of, 1 above and 0.2 behind this object's position.
						makeFourthcard = (GameObject)Instantiate(cardFourth, new Vector3(transform.position.x + 4, transform.position.y + 1, transform.position.z + 0.2f), Quaternion.identity);
						makeThePlayerFourthCard = false;
						isNotCrated = true;		
		}
			
		// Four equal quarters of the draw. For example, 0.8 is above 0.75 and at most 1, so the
		// suit is 4.
		if(extractPlayer4Type <= 0.25f && extractPlayer4Type > 0)
			fourthPlayerHandType = 1;
		if(extractPlayer4Type <= 0.5f && extractPlayer4Type > 0.25f)
			fourthPlayerHandType = 2;
		if(extractPlayer4Type > 0.5f && extractPlayer4Type <= 0.75f)
			fourthPlayerHandType = 3;
		if(extractPlayer4Type > 0.75f && extractPlayer4Type <= 1f)
			fourthPlayerHandType = 4;
		
		// Thirteen bands, each 1/13 wide. For example, 0.5 lies between 0.4615384615 and
		// 0.5384615384, so the rank is 7. A value exactly on a band edge leaves the previous rank
		// in place.
		if(extractPlayer4Number < 0.0769230769f && extractPlayer4Number > 0)
			fourthPlayerHandNumber = 1;
		if(extractPlayer4Number < 0.1538461538f && extractPlayer4Number > 0.0769230769f)
			fourthPlayerHandNumber = 2;
		if(extractPlayer4Number < 0.2307692307f && extractPlayer4Number > 0.1538461538f)
			fourthPlayerHandNumber = 3;
		if(extractPlayer4Number < 0.3076923076f && extractPlayer4Number > 0.2307692307f)
			fourthPlayerHandNumber = 4;
		if(extractPlayer4Number < 0.3846153846f && extractPlayer4Number > 0.3076923076f)
			fourthPlayerHandNumber = 5;
		if(extractPlayer4Number < 0.4615384615f && extractPlayer4Number > 0.3846153846f)
			fourthPlayerHandNumber = 6;
		if(extractPlayer4Number < 0.5384615384f && extractPlayer4Number > 0.4615384615f)
			fourthPlayerHandNumber = 7;
		if(extractPlayer4Number < 0.6153846153f && extractPlayer4Number > 0.5384615384f)
			fourthPlayerHandNumber = 8;
		if(extractPlayer4Number < 0.6923076923f && extractPlayer4Number > 0.6153846153f)
			fourthPlayerHandNumber = 9;
		if(extractPlayer4Number < 0.7692307692f && extractPlayer4Number > 0.6923076923f)
			fourthPlayerHandNumber = 10;
		if(extractPlayer4Number < 0.8461538460f && extractPlayer4Number > 0.7692307692f)
			fourthPlayerHandNumber = 11;
		if(extractPlayer4Number < 0.923076923f && extractPlayer4Number > 0.8461538460f)
			fourthPlayerHandNumber = 12;
		if(extractPlayer4Number < 1f && extractPlayer4Number > 0.923076923f)
			fourthPlayerHandNumber = 13;



		GameObject resetCard; 
		// Compares the new suit and rank with five other cards. The dealer card in ScriptBJ is
		// compared with object.Equals, so a match needs the boxed values to be equal and of the
		// same runtime type.
		if(isNewlyExtracted)
			if((outputPlayerHands.playerHandType == fourthPlayerHandType && outputPlayerHands.playerHandNumber == fourthPlayerHandNumber )|| (outputPlayerHands.secondplayerHandNumber == fourthPlayerHandNumber && outputPlayerHands.secondplayerHandType ==fourthPlayerHandType  || (object.Equals(outputPlayerHands.dealerHandType, fourthPlayerHandType) && object.Equals(outputPlayerHands.dealerHandNumber, fourthPlayerHandNumber)) || (outputThirdCard.thirdPlayerHandType == fourthPlayerHandType && outputThirdCard.thirdPlayerHandNumber == fourthPlayerHandNumber) || (outputFirstDealerCard.firstDealerHandType == fourthPlayerHandType && outputFirstDealerCard.firstDealerHandNumber == fourthPlayerHandNumber))){
						Debug.Log("the same");
						// Looks the card up by its clone name. The redraw happens on the next
						// frame because MakeThe4th is only read at the top of Update.
						resetCard = GameObject.Find("fourthCard(Clone)");
						Destroy(resetCard);
						MakeThe4th = true;
		}else if(!isNotCrated)
			makeThePlayerFourthCard = true;

	  


		
		// Non-null only on the frame the card is instantiated, so the texture is set once. Later
		// draws do not change an existing card's texture.
		if(makeFourthcard != null){
		// Suit 1 uses the spade textures.
		if(fourthPlayerHandType == 1){
			if(fourthPlayerHandNumber == 1)
				makeFourthcard.renderer.material.mainTexture = AS;
			if(fourthPlayerHandNumber == 2)
				makeFourthcard.renderer.material.mainTexture = twoS;
			if(fourthPlayerHandNumber == 3)
				makeFourthcard.renderer.material.mainTexture = threeS;						
			if(fourthPlayerHandNumber == 4)
				makeFourthcard.renderer.material.mainTexture = fourS;						
			if(fourthPlayerHandNumber == 5)
				makeFourthcard.renderer.material.mainTexture = fiveS;						
			if(fourthPlayerHandNumber == 6)
				makeFourthcard.renderer.material.mainTexture = sixS;						
			if(fourthPlayerHandNumber == 7)
				makeFourthcard.renderer.material.mainTexture = sevenS;						
			if(fourthPlayerHandNumber == 8)
				makeFourthcard.renderer.material.mainTexture = eightS;						
			if(fourthPlayerHandNumber == 9)
				makeFourthcard.renderer.material.mainTexture = nineS;						
			if(fourthPlayerHandNumber == 10)
				makeFourthcard.renderer.material.mainTexture = tenS;						
			if(fourthPlayerHandNumber == 11)
				makeFourthcard.renderer.material.mainTexture = elevenS;						
			if(fourthPlayerHandNumber == 12)
				makeFourthcard.renderer.material.mainTexture = twelveS;						
			if(fourthPlayerHandNumber == 13)
				makeFourthcard.renderer.material.mainTexture = thirteenS;
		}
		// Suit 2 uses the heart textures.
		if(fourthPlayerHandType == 2){
			if(fourthPlayerHandNumber == 1)
				makeFourthcard.renderer.material.mainTexture = Ah;
			if(fourthPlayerHandNumber == 2)
				makeFourthcard.renderer.material.mainTexture = twoH;
			if(fourthPlayerHandNumber == 3)
				makeFourthcard.renderer.material.mainTexture = threeH;						
			if(fourthPlayerHandNumber == 4)
				makeFourthcard.renderer.material.mainTexture = fourH;						
			if(fourthPlayerHandNumber == 5)
				makeFourthcard.renderer.material.mainTexture = fiveH;						
			if(fourthPlayerHandNumber == 6)
				makeFourthcard.renderer.material.mainTexture = sixH;						
			if(fourthPlayerHandNumber == 7)
				makeFourthcard.renderer.material.mainTexture = sevenH;						
			if(fourthPlayerHandNumber == 8)
				makeFourthcard.renderer.material.mainTexture = eightH;						
			if(fourthPlayerHandNumber == 9)
				makeFourthcard.renderer.material.mainTexture = nineH;						
			if(fourthPlayerHandNumber == 10)
				makeFourthcard.renderer.material.mainTexture = tenH;						
			if(fourthPlayerHandNumber == 11)
				makeFourthcard.renderer.material.mainTexture = elevenH;						
			if(fourthPlayerHandNumber == 12)
				makeFourthcard.renderer.material.mainTexture = twelveH;						
			if(fourthPlayerHandNumber == 13)
				makeFourthcard.renderer.material.mainTexture = thirteenH;
		}
		// Suit 3 uses the club textures.
		if(fourthPlayerHandType == 3){
			if(fourthPlayerHandNumber == 1)
				makeFourthcard.renderer.material.mainTexture = AC;
			if(fourthPlayerHandNumber == 2)
				makeFourthcard.renderer.material.mainTexture = twoC;
			if(fourthPlayerHandNumber == 3)
				makeFourthcard.renderer.material.mainTexture = threeC;						
			if(fourthPlayerHandNumber == 4)
				makeFourthcard.renderer.material.mainTexture = fourC;						
			if(fourthPlayerHandNumber == 5)
				makeFourthcard.renderer.material.mainTexture = fiveC;						
			if(fourthPlayerHandNumber == 6)
				makeFourthcard.renderer.material.mainTexture = sixC;						
			if(fourthPlayerHandNumber == 7)
				makeFourthcard.renderer.material.mainTexture = sevenC;						
			if(fourthPlayerHandNumber == 8)
				makeFourthcard.renderer.material.mainTexture = eightC;						
			if(fourthPlayerHandNumber == 9)
				makeFourthcard.renderer.material.mainTexture = nineC;						
			if(fourthPlayerHandNumber == 10)
				makeFourthcard.renderer.material.mainTexture = tenC;						
			if(fourthPlayerHandNumber == 11)
				makeFourthcard.renderer.material.mainTexture = elevenC;						
			if(fourthPlayerHandNumber == 12)
				makeFourthcard.renderer.material.mainTexture = twelveC;						
			if(fourthPlayerHandNumber == 13)
				makeFourthcard.renderer.material.mainTexture = thirteenC;
		}
		// Suit 4 uses the diamond textures. A suit or rank of 0 matches no branch, so the card
		// keeps the prefab's texture.
		if(fourthPlayerHandType == 4){
			if(fourthPlayerHandNumber == 1)
				makeFourthcard.renderer.material.mainTexture = AD;
			if(fourthPlayerHandNumber == 2)
				makeFourthcard.renderer.material.mainTexture = twoD;
			if(fourthPlayerHandNumber == 3)
				makeFourthcard.renderer.material.mainTexture = threeD;						
			if(fourthPlayerHandNumber == 4)
				makeFourthcard.renderer.material.mainTexture = fourD;						
			if(fourthPlayerHandNumber == 5)
				makeFourthcard.renderer.material.mainTexture = fiveD;						
			if(fourthPlayerHandNumber == 6)
				makeFourthcard.renderer.material.mainTexture = sixD;						
			if(fourthPlayerHandNumber == 7)
				makeFourthcard.renderer.material.mainTexture = sevenD;						
			if(fourthPlayerHandNumber == 8)
				makeFourthcard.renderer.material.mainTexture = eightD;						
			if(fourthPlayerHandNumber == 9)
				makeFourthcard.renderer.material.mainTexture = nineD;						
			if(fourthPlayerHandNumber == 10)
				makeFourthcard.renderer.material.mainTexture = tenD;						
			if(fourthPlayerHandNumber == 11)
				makeFourthcard.renderer.material.mainTexture = elevenD;						
			if(fourthPlayerHandNumber == 12)
				makeFourthcard.renderer.material.mainTexture = twelveD;						
			if(fourthPlayerHandNumber == 13)
				makeFourthcard.renderer.material.mainTexture = thirteenD;
		}
		}
		
		
		
	}
}
