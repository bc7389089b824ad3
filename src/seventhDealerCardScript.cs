/*
 * Draws a random card for the dealer's seventh slot and keeps it only while it differs from every
 * card held by the other card scripts on the BG object, including the player's seventh card. It
 * uses the same flag-driven Update pattern as the player's seventh card, with two differences.
 * Once a suit and rank exist, the duplicate check runs on every frame, and an accepted card is
 * instantiated in the same frame as the check. A match on any frame destroys the dealer clone,
 * clears isNotCrated and asks for a redraw. So a card that shows up elsewhere later with the same
 * pair also causes this card to be replaced.
 */
using UnityEngine;

[System.Serializable]
public class seventhDealerCardScript : MonoBehaviour 
{
	/// <summary>
	/// Asks for a draw. Update clears it when drawing and sets it again after a duplicate.
	/// </summary>
	public bool MakeThe7th = false;
	
	/// <summary>
	/// Raw Random.value results kept between draws, so the mapping below yields the same suit and
	/// rank on every frame until the next draw.
	/// </summary>
	private float extractDealer7Number;
	private float extractDealer7Type;
	
	/// <summary>
	/// Suit code 1 to 4 and rank 1 to 13. Both stay 0 until the first draw, which keeps the
	/// duplicate check switched off.
	/// </summary>
	public int seventhDealerHandType = 0;
	public int seventhDealerHandNumber = 0;
	
	/// <summary>
	/// True after the card object exists. A duplicate sets it back to false so the redraw can
	/// create a new object.
	/// </summary>
	public bool isNotCrated = false;
	/// <summary>
	/// Set when the check passes and no card exists yet; it is used and cleared later in the same
	/// Update.
	/// </summary>
	private bool makeTheDealerseventhCard = false;
	
	
	
	/// <summary>
	/// Textures are chosen by suit code (1 uses the S set, 2 the H set, 3 the C set, 4 the D set)
	/// and by the rank given in each v comment.
	/// </summary>
	public Texture AS;//v1
	public Texture twoS;//v2
	public Texture threeS;//v3
	public Texture fourS;//v4
	public Texture fiveS;//v5
	public Texture sixS;//v6
	public Texture sevenS;//v7
	public Texture eightS;//v8
	public Texture nineS;//v9
	public Texture tenS;//v10
	public Texture elevenS;//v11
	public Texture twelveS;//v12
	public Texture thirteenS;//v13
	
	public Texture Ah;//v1
	public Texture twoH;//v2
	public Texture threeH;//v3
	public Texture fourH;//v4
	public Texture fiveH;//v5
	public Texture sixH;//v6
	public Texture sevenH;//v7
	public Texture eightH;//v8
	public Texture nineH;//v9
	public Texture tenH;//v10
	public Texture elevenH;//v11
	public Texture twelveH;//v12
	public Texture thirteenH;//v13
	
	
	public Texture AC;//v1
	public Texture twoC;//v2
	public Texture threeC;//v3
	public Texture fourC;//v4
	public Texture fiveC;//v5
	public Texture sixC;//v6
	public Texture sevenC;//v7
	public Texture eightC;//v8
	public Texture nineC;//v9
	public Texture tenC;//v10
	public Texture elevenC;//v11
	public Texture twelveC;//v12
	public Texture thirteenC;//v13
	
	public Texture AD;//v1
	public Texture twoD;//v2
	public Texture threeD;//v3
	public Texture fourD;//v4
	public Texture fiveD;//v5
	public Texture sixD;//v6
	public Texture sevenD;//v7
	public Texture eightD;//v8
	public Texture nineD;//v9
	public Texture tenD;//v10
	public Texture elevenD;//v11 
	public Texture twelveD;//v12
	public Texture thirteenD;//v13
	
	/// <summary>
	/// Prefab cloned for the card; its clone is found by the name seventhCardDealer(Clone) when a
	/// duplicate must be removed.
	/// </summary>
	public GameObject cardDealerSeventh;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Twelve components are fetched from BG every frame. Because the check below runs on every
		// frame once a card is drawn, all of them have to be present from then on, or the field
		// reads throw.
		GameObject BG  = GameObject.Find("BG");
		ScriptBJ hand1 = (ScriptBJ)BG.GetComponent(typeof(ScriptBJ));
		thirdCardScript hand3 = (thirdCardScript)BG.GetComponent(typeof(thirdCardScript));
		fourthCard hand4 = (fourthCard)BG.GetComponent(typeof(fourthCard));
		fifthCard hand5 = (fifthCard)BG.GetComponent(typeof(fifthCard));
		sixthCard hand6 = (sixthCard)BG.GetComponent(typeof(sixthCard));
		// Includes the player's seventh-card script, so the two seventh cards are kept from
		// sharing a suit and rank.
		seventhCard hand7 = (seventhCard)BG.GetComponent(typeof(seventhCard));
		thirdCardDealerScript thirdDealer = (thirdCardDealerScript)BG.GetComponent(typeof(thirdCardDealerScript));
		fourthDealerCardScript fourthDealer = (fourthDealerCardScript)BG.GetComponent(typeof(fourthDealerCardScript));
		fifthDealerCardScript fifthDealer = (fifthDealerCardScript)BG.GetComponent(typeof(fifthDealerCardScript));
		sixthDealerCardScript sixthDealer = (sixthDealerCardScript)BG.GetComponent(typeof(sixthDealerCardScript));
		secondCardDealerScript secondDealer = (secondCardDealerScript)BG.GetComponent(typeof(secondCardDealerScript));
		firstDealerCard firstDealer = (firstDealerCard)BG.GetComponent(typeof(firstDealerCard));
		
		// No per-draw flag is kept here, because the check below is not limited to draw frames.
		if (MakeThe7th == true)
		{
			extractDealer7Type = Random.value;
			extractDealer7Number = Random.value;
			MakeThe7th = false;
		}
		
		// Quarters of the type value: 0.2 gives suit code 1 and 0.9 gives 4. Exactly 0 matches
		// nothing and keeps the previous code.
		if (extractDealer7Type <= 1 && extractDealer7Type > 0.75f)
			seventhDealerHandType = 4;
		if (extractDealer7Type <= 0.75f && extractDealer7Type > 0.5f)
			seventhDealerHandType = 3;
		if (extractDealer7Type <= 0.5f && extractDealer7Type > 0.25f)
			seventhDealerHandType = 2;
		if (extractDealer7Type <= 0.25f && extractDealer7Type > 0 )
		seventhDealerHandType = 1;
		
		// Thirteen steps of 1/13: 0.1 lies between 0.0769 and 0.1538 and gives rank 2, as
		// floor(0.1 * 13) + 1 does, and 0.95 gives 13. Values exactly on 0, 1 or a boundary keep
		// the previous rank.
		if (extractDealer7Number < 0.07692308f && extractDealer7Number > 0 )
			seventhDealerHandNumber = 1;
		if (extractDealer7Number < 0.15384616f && extractDealer7Number > 0.07692308f)
		seventhDealerHandNumber = 2;
		if (extractDealer7Number < 0.23076923f && extractDealer7Number > 0.15384616f )
			seventhDealerHandNumber = 3;
		if (extractDealer7Number < 0.30769232f && extractDealer7Number > 0.23076923f )
			seventhDealerHandNumber = 4;
		if (extractDealer7Number < 0.3846154f && extractDealer7Number > 0.30769232f )
			seventhDealerHandNumber = 5;
		if (extractDealer7Number < 0.46153846f && extractDealer7Number > 0.3846154f )
			seventhDealerHandNumber = 6;
		if (extractDealer7Number < 0.53846157f && extractDealer7Number > 0.46153846f )
			seventhDealerHandNumber = 7;
		if (extractDealer7Number < 0.61538464f && extractDealer7Number > 0.53846157f )
			seventhDealerHandNumber = 8;
		if (extractDealer7Number < 0.6923077f && extractDealer7Number > 0.61538464f )
			seventhDealerHandNumber = 9;
		if (extractDealer7Number < 0.7692308f && extractDealer7Number > 0.6923077f )
			seventhDealerHandNumber = 10;
		if (extractDealer7Number < 0.84615386f && extractDealer7Number > 0.7692308f )
			seventhDealerHandNumber = 11;
		if (extractDealer7Number < 0.9230769f && extractDealer7Number > 0.84615386f )
			seventhDealerHandNumber = 12;
		if (extractDealer7Number < 1 && extractDealer7Number > 0.9230769f )
			seventhDealerHandNumber = 13;
		
		// Declared here but only assigned after the check.
		GameObject cardSeventhToDealer;
		// Both codes must be above zero, so the check is skipped until a draw has produced a suit
		// and a rank. After that it runs on every frame and compares the pair with each of the
		// twelve scripts' pairs. The hand1 dealer pair is compared through object.Equals, which
		// matches only when both boxed values are ints with the same value.
		if ( (seventhDealerHandNumber > 0) && (seventhDealerHandType > 0) )
		if (
		(
		(hand1.playerHandType == seventhDealerHandType) && (hand1.playerHandNumber == seventhDealerHandNumber)
		)
		||
		(
		(hand1.secondplayerHandNumber == seventhDealerHandNumber) && (hand1.secondplayerHandType == seventhDealerHandType)
		)
		||
		(
		object.Equals(hand1.dealerHandType, seventhDealerHandType) && object.Equals(hand1.dealerHandNumber, seventhDealerHandNumber)
		)
		||
		(
		(hand3.thirdPlayerHandType == seventhDealerHandType) && (hand3.thirdPlayerHandNumber == seventhDealerHandNumber)
		)
		||
		(
		(hand4.fourthPlayerHandType == seventhDealerHandType) && (hand4.fourthPlayerHandNumber == seventhDealerHandNumber)
		)
		||
		(
		(hand5.fifthPlayerHandNumber == seventhDealerHandNumber) && (hand5.fifthPlayerHandType == seventhDealerHandType)
		)
		||
		(
		(hand6.sixthPlayerHandNumber == seventhDealerHandNumber) && (hand6.sixthPlayerHandType == seventhDealerHandType)
		)
		||
		(
		(hand7.seventhPlayerHandType == seventhDealerHandType) && (hand7.seventhPlayerHandNumber == seventhDealerHandNumber)
		)
		||
		(
		(thirdDealer.thirdDealerHandType == seventhDealerHandType) && (thirdDealer.thirdDealerHandNumber == seventhDealerHandNumber)
		)
		||
		(
		(fourthDealer.fourthDealerHandNumber == seventhDealerHandNumber) && (fourthDealer.fourthDealerHandType == seventhDealerHandType)
		)
		||
		(
		(fifthDealer.fifthDealerHandNumber == seventhDealerHandNumber) && (fifthDealer.fifthDealerHandType == seventhDealerHandType)
		)
		||
		(
		(sixthDealer.sixthDealerHandNumber == seventhDealerHandNumber) && (sixthDealer.sixthDealerHandType == seventhDealerHandType)
		)
		||
		(
		(secondDealer.secondDealerHandType == seventhDealerHandType) && (secondDealer.secondDealerHandNumber == seventhDealerHandNumber)
		)
		||
		(
		(firstDealer.firstDealerHandType == seventhDealerHandType) && (firstDealer.firstDealerHandNumber == seventhDealerHandNumber)
		))
			{
			// A duplicate destroys the current dealer clone, asks for a redraw on the next frame
			// and clears isNotCrated so the redraw can create a new object. Because the check runs
			// on every frame, this also fires when another script later holds the same pair.
			Debug.Log("the same");
			GameObject clone7th = GameObject.Find("seventhCardDealer(Clone)");
			Destroy(clone7th);
			MakeThe7th = true;
			isNotCrated = false;
			}
		else
		{
			// Only the first passing frame after a draw schedules creation. After that,
			// isNotCrated stops further passing frames from creating more objects.
			if (isNotCrated == false)
				makeTheDealerseventhCard = true;
		}
		
		// Reset so that frames without creation end at the return below.
		cardSeventhToDealer = null;
		if (makeTheDealerseventhCard == true)
		{
			// Created in the same frame as the passing check, at an offset of (6.2, 0.93, 3) from
			// this object's position.
			cardSeventhToDealer = (GameObject)Instantiate(cardDealerSeventh, new Vector3(transform.position.x + 6.2f, transform.position.y + 0.93f, 
			transform.position.z + 3), Quaternion.identity);
			// Records the creation, so the next frames only keep rechecking for duplicates.
			isNotCrated = true;
			makeTheDealerseventhCard = false;
		}
		
		// Only the frame that created the card sets its texture.
		if (cardSeventhToDealer == null)
			return;
		
		// The suit code picks the texture set and the rank picks the texture within it. Assigning
		// through renderer.material changes this clone's own material instance, leaving the
		// prefab's shared material as it was.
		if (seventhDealerHandType == 1)
		{
			if (seventhDealerHandNumber == 1)
				cardSeventhToDealer.renderer.material.mainTexture = AS;
			if (seventhDealerHandNumber == 2)
				cardSeventhToDealer.renderer.material.mainTexture = twoS;
			if (seventhDealerHandNumber == 3)
				cardSeventhToDealer.renderer.material.mainTexture = threeS;
			if (seventhDealerHandNumber == 4)
				cardSeventhToDealer.renderer.material.mainTexture = fourS;
			if (seventhDealerHandNumber == 5)
				cardSeventhToDealer.renderer.material.mainTexture = fiveS;
			if (seventhDealerHandNumber == 6)
				cardSeventhToDealer.renderer.material.mainTexture = sixS;
			if (seventhDealerHandNumber == 7)
				cardSeventhToDealer.renderer.material.mainTexture = sevenS;
			if (seventhDealerHandNumber == 8)
				cardSeventhToDealer.renderer.material.mainTexture = eightS;
			if (seventhDealerHandNumber == 9)
				cardSeventhToDealer.renderer.material.mainTexture = nineS;
			if (seventhDealerHandNumber == 10)
				cardSeventhToDealer.renderer.material.mainTexture = tenS;
			if (seventhDealerHandNumber == 11)
				cardSeventhToDealer.renderer.material.mainTexture = elevenS;
			if (seventhDealerHandNumber == 12)
				cardSeventhToDealer.renderer.material.mainTexture = twelveS;
			if (seventhDealerHandNumber == 13)
				cardSeventhToDealer.renderer.material.mainTexture = thirteenS;
		}
		// Suit code 2 uses the H textures in the same rank order.
		if (seventhDealerHandType == 2)
		{
			if (seventhDealerHandNumber == 1)
				cardSeventhToDealer.renderer.material.mainTexture = Ah;
			if (seventhDealerHandNumber == 2)
				cardSeventhToDealer.renderer.material.mainTexture = twoH;
			if (seventhDealerHandNumber == 3)
				cardSeventhToDealer.renderer.material.mainTexture = threeH;
			if (seventhDealerHandNumber == 4)
				cardSeventhToDealer.renderer.material.mainTexture = fourH;
			if (seventhDealerHandNumber == 5)
				cardSeventhToDealer.renderer.material.mainTexture = fiveH;
			if (seventhDealerHandNumber == 6)
				cardSeventhToDealer.renderer.material.mainTexture = sixH;
			if (seventhDealerHandNumber == 7)
				cardSeventhToDealer.renderer.material.mainTexture = sevenH;
			if (seventhDealerHandNumber == 8)
				cardSeventhToDealer.renderer.material.mainTexture = eightH;
			if (seventhDealerHandNumber == 9)
				cardSeventhToDealer.renderer.material.mainTexture = nineH;
			if (seventhDealerHandNumber == 10)
				cardSeventhToDealer.renderer.material.mainTexture = tenH;
			if (seventhDealerHandNumber == 11)
				cardSeventhToDealer.renderer.material.mainTexture = elevenH;
			if (seventhDealerHandNumber == 12)
				cardSeventhToDealer.renderer.material.mainTexture = twelveH;
			if (seventhDealerHandNumber == 13)
				cardSeventhToDealer.renderer.material.mainTexture = thirteenH;
		}
		// Suit code 3 uses the C textures in the same rank order.
		if (seventhDealerHandType == 3)
		{
			if (seventhDealerHandNumber == 1)
				cardSeventhToDealer.renderer.material.mainTexture = AC;
			if (seventhDealerHandNumber == 2)
				cardSeventhToDealer.renderer.material.mainTexture = twoC;
			if (seventhDealerHandNumber == 3)
				cardSeventhToDealer.renderer.material.mainTexture = threeC;
			if (seventhDealerHandNumber == 4)
				cardSeventhToDealer.renderer.material.mainTexture = fourC;
			if (seventhDealerHandNumber == 5)
				cardSeventhToDealer.renderer.material.mainTexture = fiveC;
			if (seventhDealerHandNumber == 6)
				cardSeventhToDealer.renderer.material.mainTexture = sixC;
			if (seventhDealerHandNumber == 7)
				cardSeventhToDealer.renderer.material.mainTexture = sevenC;
			if (seventhDealerHandNumber == 8)
				cardSeventhToDealer.renderer.material.mainTexture = eightC;
			if (seventhDealerHandNumber == 9)
				cardSeventhToDealer.renderer.material.mainTexture = nineC;
			if (seventhDealerHandNumber == 10)
				cardSeventhToDealer.renderer.material.mainTexture = tenC;
			if (seventhDealerHandNumber == 11)
				cardSeventhToDealer.renderer.material.mainTexture = elevenC;
			if (seventhDealerHandNumber == 12)
				cardSeventhToDealer.renderer.material.mainTexture = twelveC;
			if (seventhDealerHandNumber == 13)
				cardSeventhToDealer.renderer.material.mainTexture = thirteenC;
		}
		// Suit code 4 uses the D textures in the same rank order.
		if (seventhDealerHandType == 4)
		{
			if (seventhDealerHandNumber == 1)
				cardSeventhToDealer.renderer.material.mainTexture = AD;
			if (seventhDealerHandNumber == 2)
				cardSeventhToDealer.renderer.material.mainTexture = twoD;
			if (seventhDealerHandNumber == 3)
				cardSeventhToDealer.renderer.material.mainTexture = threeD;
			if (seventhDealerHandNumber == 4)
				cardSeventhToDealer.renderer.material.mainTexture = fourD;
			if (seventhDealerHandNumber == 5)
				cardSeventhToDealer.renderer.material.mainTexture = fiveD;
			if (seventhDealerHandNumber == 6)
				cardSeventhToDealer.renderer.material.mainTexture = sixD;
			if (seventhDealerHandNumber == 7)
				cardSeventhToDealer.renderer.material.mainTexture = sevenD;
			if (seventhDealerHandNumber == 8)
				cardSeventhToDealer.renderer.material.mainTexture = eightD;
			if (seventhDealerHandNumber == 9)
				cardSeventhToDealer.renderer.material.mainTexture = nineD;
			if (seventhDealerHandNumber == 10)
				cardSeventhToDealer.renderer.material.mainTexture = tenD;
			if (seventhDealerHandNumber == 11)
				cardSeventhToDealer.renderer.material.mainTexture = elevenD;
			if (seventhDealerHandNumber == 12)
				cardSeventhToDealer.renderer.material.mainTexture = twelveD;
			if (seventhDealerHandNumber == 13)
				cardSeventhToDealer.renderer.material.mainTexture = thirteenD;
		}
	}
}
