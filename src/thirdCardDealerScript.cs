/*
 * Deals the dealer's third card on request. Each Update maps two Random.value draws to a type from
 * 1 to 4 and a number from 1 to 13, then compares that pair with every card held by the card
 * components on the BG object, and redraws on a match. A unique pair sets a flag that, later in
 * the same Update, instantiates the card prefab once and gives its material the texture for that
 * type and number. makeThe3rd starts a draw, isNotCrated blocks a second instance until a repeat
 * clears it, and the repeat check reads the other components' public type and number fields.
 */
using UnityEngine;

[System.Serializable]
public class thirdCardDealerScript : MonoBehaviour {

	/// <summary>
	/// Request flag, set true from outside or by the repeat branch below; the next Update draws
	/// fresh values and clears it.
	/// </summary>
	public bool makeThe3rd;
	/// <summary>
	/// Raw Random.value draws kept between frames, so the band tests below re-map the same values
	/// every frame until the next request.
	/// </summary>
	private float extractDealer3Number;
	private float extractDealer3Type;
	/// <summary>
	/// Type 1 to 4 and number 1 to 13 of the drawn card; both stay 0 until a draw falls inside a
	/// band, which keeps the repeat check off before the first draw.
	/// </summary>
	public int thirdDealerHandType;
	public int thirdDealerHandNumber;
	/// <summary>
	/// Set by a passing repeat check and consumed by the creation step later in the same Update.
	/// </summary>
	private bool makeTheDealerThirdCard;
	/// <summary>
	/// Turns true when the clone is made and false again when a repeat destroys it, so the
	/// component keeps at most one card.
	/// </summary>
	public bool isNotCrated;
	//textures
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
	/// <summary>
	/// The S, H, C and D texture groups answer types 1, 2, 3 and 4; inside each group the textures
	/// run in number order from 1 to 13.
	/// </summary>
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
	/// Prefab cloned for the card, placed at an offset from this object's position.
	/// </summary>
	public GameObject cardDealerThird;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Needs an active object named BG carrying all eight card components; GameObject.Find
		// returns null otherwise and the GetComponent call throws. These lookups repeat every
		// frame.
		GameObject BG = GameObject.Find ("BG"); 
		ScriptBJ scriptBJ = (ScriptBJ) BG.GetComponent (typeof(ScriptBJ));
		thirdCardScript thirdCardScript = (thirdCardScript) BG.GetComponent (typeof(thirdCardScript));
		fourthCard fourthCard = (fourthCard) BG.GetComponent (typeof(fourthCard));
		fifthCard fifthCard = (fifthCard) BG.GetComponent (typeof(fifthCard));
		sixthCard sixthCard = (sixthCard) BG.GetComponent (typeof(sixthCard));
		seventhCard seventhCard = (seventhCard) BG.GetComponent (typeof(seventhCard));
		secondCardDealerScript secondCardDealerScript = (secondCardDealerScript) BG.GetComponent (typeof(secondCardDealerScript));
		firstDealerCard firstDealerCard = (firstDealerCard) BG.GetComponent (typeof(firstDealerCard));

		//-get 3rd dealer card type and number
		if(makeThe3rd == true)
		{
			// Random.value lies in [0, 1] inclusive; both values are drawn in the same frame, so
			// type and number always change together.
			extractDealer3Type =  Random.value;
			extractDealer3Number= Random.value;
			makeThe3rd=false;
		}

		//cardnDealer3 Type
		if(extractDealer3Type <= 0.25 && extractDealer3Type > 0)
		{
			thirdDealerHandType = 1;
		}
		if(extractDealer3Type <= 0.50 && extractDealer3Type > 0.25)
		{
			thirdDealerHandType = 2;
		}		
		if(extractDealer3Type <= 0.75 && extractDealer3Type > 0.50)
		{
			thirdDealerHandType = 3;
		}		
		if(extractDealer3Type <= 1 && extractDealer3Type > 0.75)
		{
			thirdDealerHandType = 4;
		}
		
		//cardnDealer3 Number
		if(extractDealer3Number < 0.07692308f && extractDealer3Number > 0)
		{
			thirdDealerHandNumber = 1;
		}
		if(extractDealer3Number < 0.15384616f && extractDealer3Number > 0.07692308f)
		{
			thirdDealerHandNumber = 2;	
		}
		if(extractDealer3Number < 0.23076923f && extractDealer3Number > 0.15384616f)
		{
			thirdDealerHandNumber = 3;
		}
		if(extractDealer3Number < 0.30769232f && extractDealer3Number > 0.23076923f)
		{
			thirdDealerHandNumber = 4;
		}
		if(extractDealer3Number < 0.3846154f && extractDealer3Number > 0.30769232f)
		{
			thirdDealerHandNumber = 5;
		}
		if(extractDealer3Number < 0.46153846f && extractDealer3Number > 0.3846154f)
		{
			thirdDealerHandNumber = 6;
		}
		if(extractDealer3Number < 0.53846157f && extractDealer3Number > 0.46153846f)
		{
			thirdDealerHandNumber = 7;
		}
		if(extractDealer3Number < 0.61538464f && extractDealer3Number > 0.53846157f)
		{
			thirdDealerHandNumber = 8;
		}
		if(extractDealer3Number < 0.6923077f && extractDealer3Number > 0.61538464f)
		{
			thirdDealerHandNumber = 9;
		}
		if(extractDealer3Number < 0.7692308f && extractDealer3Number > 0.6923077f)
		{
			thirdDealerHandNumber = 10;
		}
		if(extractDealer3Number < 0.84615386f && extractDealer3Number > 0.7692308f)
		{
			thirdDealerHandNumber = 11;
		}
		if(extractDealer3Number < 0.9230769f && extractDealer3Number > 0.84615386f)
		{
			thirdDealerHandNumber = 12;
		}
		if( extractDealer3Number < 1f && extractDealer3Number > 0.9230769f )
		{
			thirdDealerHandNumber = 13;
		}
		
		//if card is repeated make a new one
		if( thirdDealerHandType > 0 && thirdDealerHandNumber > 0 )
		{
			if( scriptBJ.playerHandType == thirdDealerHandType && scriptBJ.playerHandNumber == thirdDealerHandNumber || 
			    scriptBJ.secondplayerHandNumber == thirdDealerHandNumber && scriptBJ.secondplayerHandType == thirdDealerHandType ||
			    object.Equals(scriptBJ.dealerHandType, thirdDealerHandType) && object.Equals(scriptBJ.dealerHandNumber, thirdDealerHandNumber)	||
			    thirdCardScript.thirdPlayerHandType == thirdDealerHandType && thirdCardScript.thirdPlayerHandNumber == thirdDealerHandNumber	||
			    fourthCard.fourthPlayerHandType == thirdDealerHandType && fourthCard.fourthPlayerHandNumber == thirdDealerHandNumber	||
			    fifthCard.fifthPlayerHandNumber == thirdDealerHandNumber && fifthCard.fifthPlayerHandType == thirdDealerHandType	||
			    sixthCard.sixthPlayerHandNumber == thirdDealerHandNumber && sixthCard.sixthPlayerHandType == thirdDealerHandType	||
			    seventhCard.seventhPlayerHandType == thirdDealerHandType && seventhCard.seventhPlayerHandNumber == thirdDealerHandNumber ||
			    secondCardDealerScript.secondDealerHandType == thirdDealerHandType && secondCardDealerScript.secondDealerHandNumber == thirdDealerHandNumber ||
			    firstDealerCard.firstDealerHandType == thirdDealerHandType && firstDealerCard.firstDealerHandNumber == thirdDealerHandNumber
			    )
			{
				// On a repeat, the existing clone found by the name thirdCardDealer(Clone) is
				// destroyed and makeThe3rd makes the next frame draw again; this loops until the
				// pair differs from every compared card, and the card is then made anew.
				Debug.Log("the same");
				Debug.Log(thirdDealerHandNumber);
				GameObject clone3rd = GameObject.Find("thirdCardDealer(Clone)");
				Destroy(clone3rd);
				makeThe3rd = true;
				isNotCrated = false;
			}
			else
			{
				// A card that already exists is not made again when a later pass of the check
				// succeeds.
				if(isNotCrated == false)
				{
					makeTheDealerThirdCard=true;
				}
			}
		}
		
		//create a 3rd card
		GameObject cardClone = null;
		// Comes after the repeat check, so a unique pair found this frame is instantiated in the
		// same frame.
		if(makeTheDealerThirdCard == true)
		{
			// The clone sits at +2 on x, +1 on y and +3 on z from this object.
			cardClone = (GameObject) Instantiate(cardDealerThird, new Vector3(transform.position.x+2, transform.position.y+1, transform.position.z+3), Quaternion.identity);
			makeTheDealerThirdCard=false;
			isNotCrated=true;
			
		}
		
		//assign a 3rd card
		if(cardClone == null) return;
		// Reading renderer.material gives the clone its own material instance, so setting
		// mainTexture changes only this card. For example, type 2 with number 1 picks Ah.
		if(thirdDealerHandType == 1)
		{
			if(thirdDealerHandNumber == 1){cardClone.renderer.material.mainTexture= AS; }
			if(thirdDealerHandNumber == 2){cardClone.renderer.material.mainTexture= twoS; }
			if(thirdDealerHandNumber == 3){cardClone.renderer.material.mainTexture= threeS; }
			if(thirdDealerHandNumber == 4){cardClone.renderer.material.mainTexture= fourS; }
			if(thirdDealerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveS; }
			if(thirdDealerHandNumber == 6){cardClone.renderer.material.mainTexture= sixS; }
			if(thirdDealerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenS; }
			if(thirdDealerHandNumber == 8){cardClone.renderer.material.mainTexture= eightS; }
			if(thirdDealerHandNumber == 9){cardClone.renderer.material.mainTexture= nineS; }
			if(thirdDealerHandNumber == 10){cardClone.renderer.material.mainTexture= tenS; }
			if(thirdDealerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenS; }
			if(thirdDealerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveS; }
			if(thirdDealerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenS; }	
	
		}
		if(thirdDealerHandType == 2)
		{
			if(thirdDealerHandNumber == 1){cardClone.renderer.material.mainTexture= Ah; }
			if(thirdDealerHandNumber == 2){cardClone.renderer.material.mainTexture= twoH; }
			if(thirdDealerHandNumber == 3){cardClone.renderer.material.mainTexture= threeH; }
			if(thirdDealerHandNumber == 4){cardClone.renderer.material.mainTexture= fourH; }
			if(thirdDealerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveH; }
			if(thirdDealerHandNumber == 6){cardClone.renderer.material.mainTexture= sixH; }
			if(thirdDealerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenH; }
			if(thirdDealerHandNumber == 8){cardClone.renderer.material.mainTexture= eightH; }
			if(thirdDealerHandNumber == 9){cardClone.renderer.material.mainTexture= nineH; }
			if(thirdDealerHandNumber == 10){cardClone.renderer.material.mainTexture= tenH; }
			if(thirdDealerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenH; }
			if(thirdDealerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveH; }
			if(thirdDealerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenH; }	
	
		}
		if(thirdDealerHandType == 3)
		{
			if(thirdDealerHandNumber == 1){cardClone.renderer.material.mainTexture= AC; }
			if(thirdDealerHandNumber == 2){cardClone.renderer.material.mainTexture= twoC; }
			if(thirdDealerHandNumber == 3){cardClone.renderer.material.mainTexture= threeC; }
			if(thirdDealerHandNumber == 4){cardClone.renderer.material.mainTexture= fourC; }
			if(thirdDealerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveC; }
			if(thirdDealerHandNumber == 6){cardClone.renderer.material.mainTexture= sixC; }
			if(thirdDealerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenC; }
			if(thirdDealerHandNumber == 8){cardClone.renderer.material.mainTexture= eightC; }
			if(thirdDealerHandNumber == 9){cardClone.renderer.material.mainTexture= nineC; }
			if(thirdDealerHandNumber == 10){cardClone.renderer.material.mainTexture= tenC; }
			if(thirdDealerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenC; }
			if(thirdDealerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveC; }
			if(thirdDealerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenC; }
		}
		if(thirdDealerHandType == 4)
		{
			if(thirdDealerHandNumber == 1){cardClone.renderer.material.mainTexture= AD; }
			if(thirdDealerHandNumber == 2){cardClone.renderer.material.mainTexture= twoD; }
			if(thirdDealerHandNumber == 3){cardClone.renderer.material.mainTexture= threeD; }
			if(thirdDealerHandNumber == 4){cardClone.renderer.material.mainTexture= fourD; }
			if(thirdDealerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveD; }
			if(thirdDealerHandNumber == 6){cardClone.renderer.material.mainTexture= sixD; }
			if(thirdDealerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenD; }
			if(thirdDealerHandNumber == 8){cardClone.renderer.material.mainTexture= eightD; }
			if(thirdDealerHandNumber == 9){cardClone.renderer.material.mainTexture= nineD; }
			if(thirdDealerHandNumber == 10){cardClone.renderer.material.mainTexture= tenD; }
			if(thirdDealerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenD; }
			if(thirdDealerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveD; }
			if(thirdDealerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenD; }
		}
	}
}
