/*
 * Draws a random card for the player's seventh slot, throws the draw away when it equals a card
 * already held by the other card scripts on the BG object, and shows an accepted card by cloning
 * the cardSeventh prefab and giving it the matching texture. Everything runs in Update and is
 * driven by flags. Setting MakeThe7th asks for a draw. A duplicate draw destroys the current clone
 * and sets MakeThe7th again. A draw that passes sets a private flag, and the card is instantiated
 * on the next frame. The chosen suit and rank stay in the two public int fields, which the
 * dealer's seventh-card script reads for its own duplicate check.
 */
using UnityEngine;

[System.Serializable]
public class seventhCard : MonoBehaviour 
{
	
	/// <summary>
	/// Set to true to ask for a new draw. Update clears it when it draws, and sets it again itself
	/// whenever the draw duplicates a card in play.
	/// </summary>
	public bool MakeThe7th = false;
	
	/// <summary>
	/// Becomes true once the card object has been instantiated. While it stays true, a draw that
	/// passes the duplicate check creates no further object, and nothing in this class sets it back
	/// to false.
	/// </summary>
	public bool isNotCrated = false;
	
	/// <summary>
	/// Raw Random.value results in [0, 1]. They keep their value between draws, so the mapping
	/// below gives the same suit and rank every frame until MakeThe7th triggers a new draw.
	/// </summary>
	private float extractPlayer7Number;
	private float extractPlayer7Type;
	
	/// <summary>
	/// Suit code 1 to 4 and rank 1 to 13 of the drawn card, both 0 until a first draw maps to a
	/// value; the duplicate check compares these and the texture is chosen from them.
	/// </summary>
	public int seventhPlayerHandType = 0;
	public int seventhPlayerHandNumber = 0;
	/// <summary>
	/// Set when a draw passes the duplicate check. The next Update instantiates the card and clears
	/// it, so creation lags the check by one frame.
	/// </summary>
	private bool makeThePlayerSeventhCard = false;
	
	
	
	/// <summary>
	/// The 52 textures are chosen by suit code (1 uses this S set, 2 the H set, 3 the C set, 4 the
	/// D set) and by rank, with the v number giving the rank each one is used for.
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
	/// Prefab cloned for the card; Unity names the clone seventhCard(Clone), which is the name
	/// searched for when a duplicate draw has to remove it.
	/// </summary>
	public GameObject cardSeventh;
	
	
		
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{

		// The components holding the other cards in play are looked up on the BG object every
		// frame; if BG is missing, or a component is missing when its fields are read, these
		// accesses throw.
		GameObject BG  = GameObject.Find("BG");
		ScriptBJ hand1 = (ScriptBJ)BG.GetComponent(typeof(ScriptBJ));
		thirdCardScript hand3 = (thirdCardScript)BG.GetComponent(typeof(thirdCardScript));
		fourthCard hand4 = (fourthCard)BG.GetComponent(typeof(fourthCard));
		fifthCard hand5 = (fifthCard)BG.GetComponent(typeof(fifthCard));
		sixthCard hand6 = (sixthCard)BG.GetComponent(typeof(sixthCard));
		firstDealerCard firstDealer = (firstDealerCard)BG.GetComponent(typeof(firstDealerCard));
		
		// Marks the frames where a fresh draw happened, because the duplicate check below runs
		// only on those frames.
		bool newCardDrawn = false;
		if (MakeThe7th == true)
		{
			// Random.value can return exactly 0 or exactly 1.
			extractPlayer7Type = Random.value;
			extractPlayer7Number = Random.value;
			newCardDrawn = true;
			MakeThe7th = false;
		}
		
		// Splits the type value into quarters: for example 0.6 lies in (0.5, 0.75] and gives suit
		// code 3. A value of exactly 0 matches no branch and keeps the previous code.
		if (extractPlayer7Type <= 1 && extractPlayer7Type > 0.75f)
			seventhPlayerHandType = 4;
		if (extractPlayer7Type <= 0.75f && extractPlayer7Type > 0.5f)
			seventhPlayerHandType = 3;
		if (extractPlayer7Type <= 0.5f && extractPlayer7Type > 0.25f)
			seventhPlayerHandType = 2;
		if (extractPlayer7Type <= 0.25f && extractPlayer7Type > 0 )
		seventhPlayerHandType = 1;
		
		// Splits the number value into thirteen steps of 1/13 (about 0.0769): 0.5 lies between
		// 0.4615 and 0.5385 and gives rank 7, the same as floor(0.5 * 13) + 1. The comparisons are
		// strict, so a value equal to 0, 1 or a step boundary matches no branch and the previous
		// rank is kept.
		if (extractPlayer7Number < 0.07692308f && extractPlayer7Number > 0 )
			seventhPlayerHandNumber = 1;
		if (extractPlayer7Number < 0.15384616f && extractPlayer7Number > 0.07692308f)
		seventhPlayerHandNumber = 2;
		if (extractPlayer7Number < 0.23076923f && extractPlayer7Number > 0.15384616f )
			seventhPlayerHandNumber = 3;
		if (extractPlayer7Number < 0.30769232f && extractPlayer7Number > 0.23076923f )
			seventhPlayerHandNumber = 4;
		if (extractPlayer7Number < 0.3846154f && extractPlayer7Number > 0.30769232f )
			seventhPlayerHandNumber = 5;
		if (extractPlayer7Number < 0.46153846f && extractPlayer7Number > 0.3846154f )
			seventhPlayerHandNumber = 6;
		if (extractPlayer7Number < 0.53846157f && extractPlayer7Number > 0.46153846f )
			seventhPlayerHandNumber = 7;
		if (extractPlayer7Number < 0.61538464f && extractPlayer7Number > 0.53846157f )
			seventhPlayerHandNumber = 8;
		if (extractPlayer7Number < 0.6923077f && extractPlayer7Number > 0.61538464f )
			seventhPlayerHandNumber = 9;
		if (extractPlayer7Number < 0.7692308f && extractPlayer7Number > 0.6923077f )
			seventhPlayerHandNumber = 10;
		if (extractPlayer7Number < 0.84615386f && extractPlayer7Number > 0.7692308f )
			seventhPlayerHandNumber = 11;
		if (extractPlayer7Number < 0.9230769f && extractPlayer7Number > 0.84615386f )
			seventhPlayerHandNumber = 12;
		if (extractPlayer7Number < 1 && extractPlayer7Number > 0.9230769f )
			seventhPlayerHandNumber = 13;
		
		// Stays null on frames where no card is created, and then Update returns before the
		// texture selection.
		GameObject cardSeventhToPlayer = null;
		
		// A creation requested on an earlier frame happens here, before this frame's duplicate
		// check, at an offset of (6.2, 1, 0.2) from this object's position.
		if (makeThePlayerSeventhCard == true)
		{
			cardSeventhToPlayer = (GameObject)Instantiate(cardSeventh, new Vector3(transform.position.x + 6.2f, transform.position.y + 1, transform.position.z + 0.2f), Quaternion.identity);
			makeThePlayerSeventhCard = false;
			// Marks the card as created so later passing draws do not instantiate another one.
			isNotCrated = true;
		}
		
		// On a draw frame, the new suit and rank are compared with each pair held by the other
		// card scripts, and a pair equal in both fields counts as a duplicate. The hand1 dealer
		// pair goes through object.Equals, which boxes both sides, so it matches only when those
		// fields are ints with the same value.
		if (newCardDrawn == true)
		if (
		(
		(hand1.playerHandType == seventhPlayerHandType) && (hand1.playerHandNumber == seventhPlayerHandNumber)
		)
		||
		(
		(hand1.secondplayerHandNumber == seventhPlayerHandNumber) && (hand1.secondplayerHandType == seventhPlayerHandType)
		)
		||
		(
		object.Equals(hand1.dealerHandType, seventhPlayerHandType) && object.Equals(hand1.dealerHandNumber, seventhPlayerHandNumber)
		)
		||
		(
		(hand3.thirdPlayerHandType == seventhPlayerHandType) && (hand3.thirdPlayerHandNumber == seventhPlayerHandNumber)
		)
		||
		(
		(hand4.fourthPlayerHandType == seventhPlayerHandType) && (hand4.fourthPlayerHandNumber == seventhPlayerHandNumber)
		)
		||
		(
		(hand5.fifthPlayerHandNumber == seventhPlayerHandNumber) && (hand5.fifthPlayerHandType == seventhPlayerHandType)
		)
		||
		(
		(hand6.sixthPlayerHandNumber == seventhPlayerHandNumber) && (hand6.sixthPlayerHandType == seventhPlayerHandType)
		)
		||
		(
		(firstDealer.firstDealerHandType == seventhPlayerHandType) && (firstDealer.firstDealerHandNumber == seventhPlayerHandNumber)
		))
			{
			// On a duplicate the current clone is destroyed and a redraw is asked for on the next
			// frame, while isNotCrated keeps its value.
			Debug.Log("the same");
			GameObject clone7th = GameObject.Find("seventhCard(Clone)");
			Destroy(clone7th);
			MakeThe7th = true;
			
			}
		else
		{
			// A card is scheduled only while none has been created yet.
			if (isNotCrated == false)
				makeThePlayerSeventhCard = true;
		}
		
		// Only the frame that created the card goes on to set its texture.
		if (cardSeventhToPlayer == null)
			return;
		
		// The suit code picks the texture set and the rank picks the texture within it. Assigning
		// through renderer.material changes this clone's own material instance, not the prefab's
		// shared material.
		if (seventhPlayerHandType == 1)
		{
			if (seventhPlayerHandNumber == 1)
				cardSeventhToPlayer.renderer.material.mainTexture = AS;
			if (seventhPlayerHandNumber == 2)
				cardSeventhToPlayer.renderer.material.mainTexture = twoS;
			if (seventhPlayerHandNumber == 3)
				cardSeventhToPlayer.renderer.material.mainTexture = threeS;
			if (seventhPlayerHandNumber == 4)
				cardSeventhToPlayer.renderer.material.mainTexture = fourS;
			if (seventhPlayerHandNumber == 5)
				cardSeventhToPlayer.renderer.material.mainTexture = fiveS;
			if (seventhPlayerHandNumber == 6)
				cardSeventhToPlayer.renderer.material.mainTexture = sixS;
			if (seventhPlayerHandNumber == 7)
				cardSeventhToPlayer.renderer.material.mainTexture = sevenS;
			if (seventhPlayerHandNumber == 8)
				cardSeventhToPlayer.renderer.material.mainTexture = eightS;
			if (seventhPlayerHandNumber == 9)
				cardSeventhToPlayer.renderer.material.mainTexture = nineS;
			if (seventhPlayerHandNumber == 10)
				cardSeventhToPlayer.renderer.material.mainTexture = tenS;
			if (seventhPlayerHandNumber == 11)
				cardSeventhToPlayer.renderer.material.mainTexture = elevenS;
			if (seventhPlayerHandNumber == 12)
				cardSeventhToPlayer.renderer.material.mainTexture = twelveS;
			if (seventhPlayerHandNumber == 13)
				cardSeventhToPlayer.renderer.material.mainTexture = thirteenS;
		}
		// Suit code 2 uses the H textures in the same rank order.
		if (seventhPlayerHandType == 2)
		{
			if (seventhPlayerHandNumber == 1)
				cardSeventhToPlayer.renderer.material.mainTexture = Ah;
			if (seventhPlayerHandNumber == 2)
				cardSeventhToPlayer.renderer.material.mainTexture = twoH;
			if (seventhPlayerHandNumber == 3)
				cardSeventhToPlayer.renderer.material.mainTexture = threeH;
			if (seventhPlayerHandNumber == 4)
				cardSeventhToPlayer.renderer.material.mainTexture = fourH;
			if (seventhPlayerHandNumber == 5)
				cardSeventhToPlayer.renderer.material.mainTexture = fiveH;
			if (seventhPlayerHandNumber == 6)
				cardSeventhToPlayer.renderer.material.mainTexture = sixH;
			if (seventhPlayerHandNumber == 7)
				cardSeventhToPlayer.renderer.material.mainTexture = sevenH;
			if (seventhPlayerHandNumber == 8)
				cardSeventhToPlayer.renderer.material.mainTexture = eightH;
			if (seventhPlayerHandNumber == 9)
				cardSeventhToPlayer.renderer.material.mainTexture = nineH;
			if (seventhPlayerHandNumber == 10)
				cardSeventhToPlayer.renderer.material.mainTexture = tenH;
			if (seventhPlayerHandNumber == 11)
				cardSeventhToPlayer.renderer.material.mainTexture = elevenH;
			if (seventhPlayerHandNumber == 12)
				cardSeventhToPlayer.renderer.material.mainTexture = twelveH;
			if (seventhPlayerHandNumber == 13)
				cardSeventhToPlayer.renderer.material.mainTexture = thirteenH;
		}
		// Suit code 3 uses the C textures in the same rank order.
		if (seventhPlayerHandType == 3)
		{
			if (seventhPlayerHandNumber == 1)
				cardSeventhToPlayer.renderer.material.mainTexture = AC;
			if (seventhPlayerHandNumber == 2)
				cardSeventhToPlayer.renderer.material.mainTexture = twoC;
			if (seventhPlayerHandNumber == 3)
				cardSeventhToPlayer.renderer.material.mainTexture = threeC;
			if (seventhPlayerHandNumber == 4)
				cardSeventhToPlayer.renderer.material.mainTexture = fourC;
			if (seventhPlayerHandNumber == 5)
				cardSeventhToPlayer.renderer.material.mainTexture = fiveC;
			if (seventhPlayerHandNumber == 6)
				cardSeventhToPlayer.renderer.material.mainTexture = sixC;
			if (seventhPlayerHandNumber == 7)
				cardSeventhToPlayer.renderer.material.mainTexture = sevenC;
			if (seventhPlayerHandNumber == 8)
				cardSeventhToPlayer.renderer.material.mainTexture = eightC;
			if (seventhPlayerHandNumber == 9)
				cardSeventhToPlayer.renderer.material.mainTexture = nineC;
			if (seventhPlayerHandNumber == 10)
				cardSeventhToPlayer.renderer.material.mainTexture = tenC;
			if (seventhPlayerHandNumber == 11)
				cardSeventhToPlayer.renderer.material.mainTexture = elevenC;
			if (seventhPlayerHandNumber == 12)
				cardSeventhToPlayer.renderer.material.mainTexture = twelveC;
			if (seventhPlayerHandNumber == 13)
				cardSeventhToPlayer.renderer.material.mainTexture = thirteenC;
		}
		// Suit code 4 uses the D textures in the same rank order.
		if (seventhPlayerHandType == 4)
		{
			if (seventhPlayerHandNumber == 1)
				cardSeventhToPlayer.renderer.material.mainTexture = AD;
			if (seventhPlayerHandNumber == 2)
				cardSeventhToPlayer.renderer.material.mainTexture = twoD;
			if (seventhPlayerHandNumber == 3)
				cardSeventhToPlayer.renderer.material.mainTexture = threeD;
			if (seventhPlayerHandNumber == 4)
				cardSeventhToPlayer.renderer.material.mainTexture = fourD;
			if (seventhPlayerHandNumber == 5)
				cardSeventhToPlayer.renderer.material.mainTexture = fiveD;
			if (seventhPlayerHandNumber == 6)
				cardSeventhToPlayer.renderer.material.mainTexture = sixD;
			if (seventhPlayerHandNumber == 7)
				cardSeventhToPlayer.renderer.material.mainTexture = sevenD;
			if (seventhPlayerHandNumber == 8)
				cardSeventhToPlayer.renderer.material.mainTexture = eightD;
			if (seventhPlayerHandNumber == 9)
				cardSeventhToPlayer.renderer.material.mainTexture = nineD;
			if (seventhPlayerHandNumber == 10)
				cardSeventhToPlayer.renderer.material.mainTexture = tenD;
			if (seventhPlayerHandNumber == 11)
				cardSeventhToPlayer.renderer.material.mainTexture = elevenD;
			if (seventhPlayerHandNumber == 12)
				cardSeventhToPlayer.renderer.material.mainTexture = twelveD;
			if (seventhPlayerHandNumber == 13)
				cardSeventhToPlayer.renderer.material.mainTexture = thirteenD;
		}
	}
}
