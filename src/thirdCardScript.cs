/*
 * Deals the player's third card. Each Update maps two Random.value draws to a type from 1 to 4 and
 * a number from 1 to 13; on the frame of a fresh draw it compares that pair with the cards in
 * ScriptBJ and firstDealerCard on the BG object. A unique pair sets a flag that the creation step
 * reads on the next Update, so the card appears one frame after the draw and its texture is set
 * then. three starts a draw, isNotCrated blocks a second instance, and thirdCardDealerScript's
 * repeat check reads thirdPlayerHandType and thirdPlayerHandNumber.
 */
using UnityEngine;

[System.Serializable]
public class thirdCardScript : MonoBehaviour {
	
	/// <summary>
	/// Request flag, set true from outside or by the repeat branch; the next Update draws once and
	/// clears it.
	/// </summary>
	public bool three;
	/// <summary>
	/// Turns true when the clone is made and is not cleared here, so each component instance makes
	/// at most one card.
	/// </summary>
	public bool isNotCrated;
	/// <summary>
	/// Raw draws kept between frames; the bands below re-map them every frame to the same type and
	/// number.
	/// </summary>
	private float extractPlayer3Number;
	private float extractPlayer3Type;
	/// <summary>
	/// Public so other card components can test for repeats; stays 0 until the first draw lands in
	/// a band.
	/// </summary>
	public int thirdPlayerHandType;
	public int thirdPlayerHandNumber;
	/// <summary>
	/// Set by a passing repeat check in one Update and consumed by the creation step in the next.
	/// </summary>
	private bool makeThePlayerThirdCard;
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
	/// The S, H, C and D texture groups answer types 1, 2, 3 and 4, each ordered by number from 1
	/// to 13.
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
	/// Prefab cloned for this card.
	/// </summary>
	public GameObject cardThird;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Requires an active object named BG with ScriptBJ and firstDealerCard; otherwise Find
		// returns null and GetComponent throws.
		GameObject BG = GameObject.Find ("BG"); 
		ScriptBJ scriptBJ = (ScriptBJ) BG.GetComponent (typeof(ScriptBJ));
		firstDealerCard firstDealerCard = (firstDealerCard) BG.GetComponent (typeof(firstDealerCard));
		
		//-get 3rd player card type and number
		bool newDraw = false;
		if(three == true)
		{
			// Random.value lies in [0, 1]; type and number are always drawn together.
			extractPlayer3Type =  Random.value;
			extractPlayer3Number= Random.value;
			newDraw = true;
			three=false;
		}
		
		//card3 Type
		if(extractPlayer3Type <= 0.25 && extractPlayer3Type > 0)
		{
			thirdPlayerHandType = 1;
		}
		if(extractPlayer3Type <= 0.50 && extractPlayer3Type > 0.25)
		{
			thirdPlayerHandType = 2;
		}		
		if(extractPlayer3Type <= 0.75 && extractPlayer3Type > 0.50)
		{
			thirdPlayerHandType = 3;
		}		
		if(extractPlayer3Type <= 1 && extractPlayer3Type > 0.75)
		{
			thirdPlayerHandType = 4;
		}
		
		//card3 Number
		if(extractPlayer3Number < 0.07692308f && extractPlayer3Number > 0)
		{
			thirdPlayerHandNumber = 1;
		}
		if(extractPlayer3Number < 0.15384616f && extractPlayer3Number > 0.07692308f)
		{
			thirdPlayerHandNumber = 2;	
		}
		if(extractPlayer3Number < 0.23076923f && extractPlayer3Number > 0.15384616f)
		{
			thirdPlayerHandNumber = 3;
		}
		if(extractPlayer3Number < 0.30769232f && extractPlayer3Number > 0.23076923f)
		{
			thirdPlayerHandNumber = 4;
		}
		if(extractPlayer3Number < 0.3846154f && extractPlayer3Number > 0.30769232f)
		{
			thirdPlayerHandNumber = 5;
		}
		if(extractPlayer3Number < 0.46153846f && extractPlayer3Number > 0.3846154f)
		{
			thirdPlayerHandNumber = 6;
		}
		if(extractPlayer3Number < 0.53846157f && extractPlayer3Number > 0.46153846f)
		{
			thirdPlayerHandNumber = 7;
		}
		if(extractPlayer3Number < 0.61538464f && extractPlayer3Number > 0.53846157f)
		{
			thirdPlayerHandNumber = 8;
		}
		if(extractPlayer3Number < 0.6923077f && extractPlayer3Number > 0.61538464f)
		{
			thirdPlayerHandNumber = 9;
		}
		if(extractPlayer3Number < 0.7692308f && extractPlayer3Number > 0.6923077f)
		{
			thirdPlayerHandNumber = 10;
		}
		if(extractPlayer3Number < 0.84615386f && extractPlayer3Number > 0.7692308f)
		{
			thirdPlayerHandNumber = 11;
		}
		if(extractPlayer3Number < 0.9230769f && extractPlayer3Number > 0.84615386f)
		{
			thirdPlayerHandNumber = 12;
		}
		if( extractPlayer3Number < 1f && extractPlayer3Number > 0.9230769f )
		{
			thirdPlayerHandNumber = 13;
		}
		
		//create a 3rd card
		GameObject cardClone = null;
		// Sits before the repeat check, so a flag set by that check is used on the following
		// frame, after the same stored draws have been re-mapped.
		if(makeThePlayerThirdCard == true)
		{
			// Offset +2 on x, +1 on y and +0.2 on z from this object, nearer in z than the
			// dealer's third card at +3.
			cardClone = (GameObject) Instantiate(cardThird, new Vector3(transform.position.x+2, transform.position.y+1, transform.position.z+0.2f), Quaternion.identity);
			makeThePlayerThirdCard=false;
			isNotCrated=true;
		}
		
		
		//if card is repeated make a new one
		if(newDraw == true)
		{
			if(		scriptBJ.playerHandType == thirdPlayerHandType && scriptBJ.playerHandNumber == thirdPlayerHandNumber || 
				scriptBJ.secondplayerHandNumber == thirdPlayerHandNumber && scriptBJ.secondplayerHandType == thirdPlayerHandType||
				object.Equals(scriptBJ.dealerHandType, thirdPlayerHandType) && object.Equals(scriptBJ.dealerHandNumber, thirdPlayerHandNumber)	||
				firstDealerCard.firstDealerHandType == thirdPlayerHandType && firstDealerCard.firstDealerHandNumber == thirdPlayerHandNumber )
			{
				// On a repeat, any clone named thirdCard(Clone) is destroyed and three is set, so
				// the next frame draws again; this repeats until the pair is unique.
				Debug.Log("the same");
				
				GameObject clone3rd = GameObject.Find("thirdCard(Clone)");
				Destroy(clone3rd);
				three = true;
			}
			else
			{
				// Once the card exists, a later draw that passes the check does not create
				// another.
				if(isNotCrated == false)
				{
					makeThePlayerThirdCard=true;
				}
			}
		}
		
		//assign a 3rd card
		if(cardClone == null) return;
		// Reading renderer.material gives the clone its own material instance; types 1 to 4 pick
		// the S, H, C and D texture groups by number.
		if(thirdPlayerHandType == 1)
		{
			if(thirdPlayerHandNumber == 1){cardClone.renderer.material.mainTexture= AS; }
			if(thirdPlayerHandNumber == 2){cardClone.renderer.material.mainTexture= twoS; }
			if(thirdPlayerHandNumber == 3){cardClone.renderer.material.mainTexture= threeS; }
			if(thirdPlayerHandNumber == 4){cardClone.renderer.material.mainTexture= fourS; }
			if(thirdPlayerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveS; }
			if(thirdPlayerHandNumber == 6){cardClone.renderer.material.mainTexture= sixS; }
			if(thirdPlayerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenS; }
			if(thirdPlayerHandNumber == 8){cardClone.renderer.material.mainTexture= eightS; }
			if(thirdPlayerHandNumber == 9){cardClone.renderer.material.mainTexture= nineS; }
			if(thirdPlayerHandNumber == 10){cardClone.renderer.material.mainTexture= tenS; }
			if(thirdPlayerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenS; }
			if(thirdPlayerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveS; }
			if(thirdPlayerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenS; }	
			
		}
		if(thirdPlayerHandType == 2)
		{
			if(thirdPlayerHandNumber == 1){cardClone.renderer.material.mainTexture= Ah; }
			if(thirdPlayerHandNumber == 2){cardClone.renderer.material.mainTexture= twoH; }
			if(thirdPlayerHandNumber == 3){cardClone.renderer.material.mainTexture= threeH; }
			if(thirdPlayerHandNumber == 4){cardClone.renderer.material.mainTexture= fourH; }
			if(thirdPlayerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveH; }
			if(thirdPlayerHandNumber == 6){cardClone.renderer.material.mainTexture= sixH; }
			if(thirdPlayerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenH; }
			if(thirdPlayerHandNumber == 8){cardClone.renderer.material.mainTexture= eightH; }
			if(thirdPlayerHandNumber == 9){cardClone.renderer.material.mainTexture= nineH; }
			if(thirdPlayerHandNumber == 10){cardClone.renderer.material.mainTexture= tenH; }
			if(thirdPlayerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenH; }
			if(thirdPlayerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveH; }
			if(thirdPlayerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenH; }	
			
		}
		if(thirdPlayerHandType == 3)
		{
			if(thirdPlayerHandNumber == 1){cardClone.renderer.material.mainTexture= AC; }
			if(thirdPlayerHandNumber == 2){cardClone.renderer.material.mainTexture= twoC; }
			if(thirdPlayerHandNumber == 3){cardClone.renderer.material.mainTexture= threeC; }
			if(thirdPlayerHandNumber == 4){cardClone.renderer.material.mainTexture= fourC; }
			if(thirdPlayerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveC; }
			if(thirdPlayerHandNumber == 6){cardClone.renderer.material.mainTexture= sixC; }
			if(thirdPlayerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenC; }
			if(thirdPlayerHandNumber == 8){cardClone.renderer.material.mainTexture= eightC; }
			if(thirdPlayerHandNumber == 9){cardClone.renderer.material.mainTexture= nineC; }
			if(thirdPlayerHandNumber == 10){cardClone.renderer.material.mainTexture= tenC; }
			if(thirdPlayerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenC; }
			if(thirdPlayerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveC; }
			if(thirdPlayerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenC; }
		}
		if(thirdPlayerHandType == 4)
		{
			if(thirdPlayerHandNumber == 1){cardClone.renderer.material.mainTexture= AD; }
			if(thirdPlayerHandNumber == 2){cardClone.renderer.material.mainTexture= twoD; }
			if(thirdPlayerHandNumber == 3){cardClone.renderer.material.mainTexture= threeD; }
			if(thirdPlayerHandNumber == 4){cardClone.renderer.material.mainTexture= fourD; }
			if(thirdPlayerHandNumber == 5){cardClone.renderer.material.mainTexture= fiveD; }
			if(thirdPlayerHandNumber == 6){cardClone.renderer.material.mainTexture= sixD; }
			if(thirdPlayerHandNumber == 7){cardClone.renderer.material.mainTexture= sevenD; }
			if(thirdPlayerHandNumber == 8){cardClone.renderer.material.mainTexture= eightD; }
			if(thirdPlayerHandNumber == 9){cardClone.renderer.material.mainTexture= nineD; }
			if(thirdPlayerHandNumber == 10){cardClone.renderer.material.mainTexture= tenD; }
			if(thirdPlayerHandNumber == 11){cardClone.renderer.material.mainTexture= elevenD; }
			if(thirdPlayerHandNumber == 12){cardClone.renderer.material.mainTexture= twelveD; }
			if(thirdPlayerHandNumber == 13){cardClone.renderer.material.mainTexture= thirteenD; }
		}
	}
}
