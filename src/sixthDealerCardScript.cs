/*
 * Draws one random card for the dealer's sixth slot, checks it against the other card scripts on
 * the BG object, and shows it as a textured clone of a prefab. Setting MakeThe6th triggers a draw
 * in Update. Once both the mapped type and number are non-zero, they are checked every frame. A
 * pass while no card exists creates and textures the clone in that same frame. A match at any time
 * destroys the clone, clears isNotCrated and requests a new draw, so the card is redrawn until it
 * differs from all the cards it is compared with.
 */
using System;
using UnityEngine;

[Serializable]
public class sixthDealerCardScript : MonoBehaviour
{
	/// <summary>
	/// Request flag: when true, the next Update takes fresh samples and clears it; the duplicate
	/// branch raises it again to retry.
	/// </summary>
	public bool MakeThe6th;

	/// <summary>
	/// Raw Random.value samples kept between frames and re-mapped to type and number on every
	/// Update.
	/// </summary>
	private float extractDealer6Number;

	private float extractDealer6Type;

	/// <summary>
	/// Type 1 to 4 and, below, number 1 to 13; both stay 0 until a sample lands in a band, which
	/// keeps the duplicate check off.
	/// </summary>
	public int sixthDealerHandType;

	public int sixthDealerHandNumber;

	/// <summary>
	/// Pending creation; unlike in the player's sixth-card script, it is set and consumed within
	/// the same Update.
	/// </summary>
	private bool makeTheDealersixthCard;

	/// <summary>
	/// True once the clone exists, blocking further creation. The duplicate branch clears it, so a
	/// rejected card can be replaced.
	/// </summary>
	public bool isNotCrated;

	/// <summary>
	/// Textures for type 1 in number order 1 to 13; the groups starting at Ah, AC and AD serve
	/// types 2, 3 and 4.
	/// </summary>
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
	/// Prefab cloned for the card. Unity names a clone after its prefab plus (Clone), so the lookup
	/// of sixthCardDealer(Clone) finds it only when the prefab is named sixthCardDealer.
	/// </summary>
	public GameObject cardDealerFifth;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Looks up BG and all the card scripts on every frame; if no object named BG exists, Find
		// returns null and the next line throws. The duplicate check reads each of these
		// components.
		GameObject BG = GameObject.Find("BG");
		ScriptBJ scriptBJ = BG.GetComponent<ScriptBJ>();
		thirdCardScript thirdCardScript = BG.GetComponent<thirdCardScript>();
		fourthCard fourthCard = BG.GetComponent<fourthCard>();
		fifthCard fifthCard = BG.GetComponent<fifthCard>();
		sixthCard sixthCard = BG.GetComponent<sixthCard>();
		seventhCard seventhCard = BG.GetComponent<seventhCard>();
		thirdCardDealerScript thirdCardDealerScript = BG.GetComponent<thirdCardDealerScript>();
		fourthDealerCardScript fourthDealerCardScript = BG.GetComponent<fourthDealerCardScript>();
		fifthDealerCardScript fifthDealerCardScript = BG.GetComponent<fifthDealerCardScript>();
		secondCardDealerScript secondCardDealerScript = BG.GetComponent<secondCardDealerScript>();
		firstDealerCard firstDealerCard = BG.GetComponent<firstDealerCard>();
		// Unlike the player's sixth-card script, no flag marks this frame as a draw frame; the
		// check below is gated only by the mapped values.
		if (MakeThe6th)
		{
			extractDealer6Type = UnityEngine.Random.value;
			extractDealer6Number = UnityEngine.Random.value;
			MakeThe6th = false;
		}
		// Quarter bands, lower end open and upper closed: 0.3 lies in (0.25, 0.5] and gives type
		// 2; a sample of exactly 0 keeps the previous type.
		if (extractDealer6Type <= 0.25f && extractDealer6Type > 0f)
		{
			sixthDealerHandType = 1;
		}
		if (extractDealer6Type <= 0.5f && extractDealer6Type > 0.25f)
		{
			sixthDealerHandType = 2;
		}
		if (extractDealer6Type <= 0.75f && extractDealer6Type > 0.5f)
		{
			sixthDealerHandType = 3;
		}
		if (extractDealer6Type <= 1f && extractDealer6Type > 0.75f)
		{
			sixthDealerHandType = 4;
		}
		// Thirteen bands of width 1/13 with both ends open: band k is ((k-1)/13, k/13). Example:
		// 0.95 is above 0.9230769 and below 1, giving 13. A sample of exactly 0, 1 or a boundary
		// leaves the previous number.
		if (extractDealer6Number < 0.07692308f && extractDealer6Number > 0f)
		{
			sixthDealerHandNumber = 1;
		}
		if (extractDealer6Number < 0.15384616f && extractDealer6Number > 0.07692308f)
		{
			sixthDealerHandNumber = 2;
		}
		if (extractDealer6Number < 0.23076923f && extractDealer6Number > 0.15384616f)
		{
			sixthDealerHandNumber = 3;
		}
		if (extractDealer6Number < 0.30769232f && extractDealer6Number > 0.23076923f)
		{
			sixthDealerHandNumber = 4;
		}
		if (extractDealer6Number < 0.3846154f && extractDealer6Number > 0.30769232f)
		{
			sixthDealerHandNumber = 5;
		}
		if (extractDealer6Number < 0.46153846f && extractDealer6Number > 0.3846154f)
		{
			sixthDealerHandNumber = 6;
		}
		if (extractDealer6Number < 0.53846157f && extractDealer6Number > 0.46153846f)
		{
			sixthDealerHandNumber = 7;
		}
		if (extractDealer6Number < 0.61538464f && extractDealer6Number > 0.53846157f)
		{
			sixthDealerHandNumber = 8;
		}
		if (extractDealer6Number < 0.6923077f && extractDealer6Number > 0.61538464f)
		{
			sixthDealerHandNumber = 9;
		}
		if (extractDealer6Number < 0.7692308f && extractDealer6Number > 0.6923077f)
		{
			sixthDealerHandNumber = 10;
		}
		if (extractDealer6Number < 0.84615386f && extractDealer6Number > 0.7692308f)
		{
			sixthDealerHandNumber = 11;
		}
		if (extractDealer6Number < 0.9230769f && extractDealer6Number > 0.84615386f)
		{
			sixthDealerHandNumber = 12;
		}
		if (extractDealer6Number < 1f && extractDealer6Number > 0.9230769f)
		{
			sixthDealerHandNumber = 13;
		}
		// Skips the check until both values are non-zero. After that it runs on every frame, not
		// only after a draw. If another script later takes the same pair, this card is destroyed
		// and redrawn as well.
		if (sixthDealerHandNumber > 0 && sixthDealerHandType > 0)
		{
			// A match needs both type and number equal. Compared are the two player cards and the
			// dealer card in ScriptBJ, the third to seventh player cards, the second to fifth
			// dealer cards, and the first dealer card; this script's own pair is not in the list.
			if ((scriptBJ.playerHandType == sixthDealerHandType && scriptBJ.playerHandNumber == sixthDealerHandNumber) || (scriptBJ.secondplayerHandNumber == sixthDealerHandNumber && scriptBJ.secondplayerHandType == sixthDealerHandType) || (object.Equals(scriptBJ.dealerHandType, sixthDealerHandType) && object.Equals(scriptBJ.dealerHandNumber, sixthDealerHandNumber)) || (thirdCardScript.thirdPlayerHandType == sixthDealerHandType && thirdCardScript.thirdPlayerHandNumber == sixthDealerHandNumber) || (fourthCard.fourthPlayerHandType == sixthDealerHandType && fourthCard.fourthPlayerHandNumber == sixthDealerHandNumber) || (fifthCard.fifthPlayerHandNumber == sixthDealerHandNumber && fifthCard.fifthPlayerHandType == sixthDealerHandType) || (sixthCard.sixthPlayerHandNumber == sixthDealerHandNumber && sixthCard.sixthPlayerHandType == sixthDealerHandType) || (seventhCard.seventhPlayerHandType == sixthDealerHandType && seventhCard.seventhPlayerHandNumber == sixthDealerHandNumber) || (thirdCardDealerScript.thirdDealerHandType == sixthDealerHandType && thirdCardDealerScript.thirdDealerHandNumber == sixthDealerHandNumber) || (fourthDealerCardScript.fourthDealerHandNumber == sixthDealerHandNumber && fourthDealerCardScript.fourthDealerHandType == sixthDealerHandType) || (fifthDealerCardScript.fifthDealerHandNumber == sixthDealerHandNumber && fifthDealerCardScript.fifthDealerHandType == sixthDealerHandType) || (secondCardDealerScript.secondDealerHandType == sixthDealerHandType && secondCardDealerScript.secondDealerHandNumber == sixthDealerHandNumber) || (firstDealerCard.firstDealerHandType == sixthDealerHandType && firstDealerCard.firstDealerHandNumber == sixthDealerHandNumber))
			{
				// Destroying the clone by name, clearing isNotCrated and raising MakeThe6th let
				// the next frame draw again and, if that draw passes, build a new card.
				UnityEngine.Debug.Log("the same");
				GameObject clone6th = GameObject.Find("sixthCardDealer(Clone)");
				UnityEngine.Object.Destroy(clone6th);
				MakeThe6th = true;
				isNotCrated = false;
			}
			else if (!isNotCrated)
			{
				// Only queues when no card exists, so a card already shown is not cloned again on
				// each passing frame.
				makeTheDealersixthCard = true;
			}
		}
		// Non-null only in the creation frame, the only frame texturing happens.
		GameObject createdCard = null;
		// Comes after the check, so a passing draw is cloned in the same frame. The clone sits at
		// this object's position plus (5.6, 0.96, 3).
		if (makeTheDealersixthCard)
		{
			createdCard = (GameObject)UnityEngine.Object.Instantiate(cardDealerFifth, new Vector3(base.transform.position.x + 5.6f, base.transform.position.y + 0.96f, base.transform.position.z + 3f), Quaternion.identity);
			isNotCrated = true;
			makeTheDealersixthCard = false;
		}
		// Nothing to texture without a new clone.
		if (createdCard == null)
		{
			return;
		}
		// The type picks the group of thirteen and the number picks within it, so type 2 with
		// number 12 gives twelveH. A type or number of 0 matches no branch and the prefab keeps
		// its texture.
		if (sixthDealerHandType == 1)
		{
			if (sixthDealerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.AS;
			}
			if (sixthDealerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoS;
			}
			if (sixthDealerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeS;
			}
			if (sixthDealerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourS;
			}
			if (sixthDealerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveS;
			}
			if (sixthDealerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixS;
			}
			if (sixthDealerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenS;
			}
			if (sixthDealerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightS;
			}
			if (sixthDealerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineS;
			}
			if (sixthDealerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenS;
			}
			if (sixthDealerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenS;
			}
			if (sixthDealerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveS;
			}
			if (sixthDealerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenS;
			}
		}
		// Type 2: Ah for number 1 up to thirteenH for 13.
		if (sixthDealerHandType == 2)
		{
			if (sixthDealerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.Ah;
			}
			if (sixthDealerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoH;
			}
			if (sixthDealerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeH;
			}
			if (sixthDealerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourH;
			}
			if (sixthDealerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveH;
			}
			if (sixthDealerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixH;
			}
			if (sixthDealerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenH;
			}
			if (sixthDealerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightH;
			}
			if (sixthDealerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineH;
			}
			if (sixthDealerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenH;
			}
			if (sixthDealerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenH;
			}
			if (sixthDealerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveH;
			}
			if (sixthDealerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenH;
			}
		}
		// Type 3: AC for number 1 up to thirteenC for 13.
		if (sixthDealerHandType == 3)
		{
			if (sixthDealerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.AC;
			}
			if (sixthDealerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoC;
			}
			if (sixthDealerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeC;
			}
			if (sixthDealerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourC;
			}
			if (sixthDealerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveC;
			}
			if (sixthDealerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixC;
			}
			if (sixthDealerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenC;
			}
			if (sixthDealerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightC;
			}
			if (sixthDealerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineC;
			}
			if (sixthDealerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenC;
			}
			if (sixthDealerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenC;
			}
			if (sixthDealerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveC;
			}
			if (sixthDealerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenC;
			}
		}
		// Type 4: AD to thirteenD. Later frames return early before reaching here, so the texture
		// is set once per clone.
		if (sixthDealerHandType == 4)
		{
			if (sixthDealerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.AD;
			}
			if (sixthDealerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoD;
			}
			if (sixthDealerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeD;
			}
			if (sixthDealerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourD;
			}
			if (sixthDealerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveD;
			}
			if (sixthDealerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixD;
			}
			if (sixthDealerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenD;
			}
			if (sixthDealerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightD;
			}
			if (sixthDealerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineD;
			}
			if (sixthDealerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenD;
			}
			if (sixthDealerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenD;
			}
			if (sixthDealerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveD;
			}
			if (sixthDealerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenD;
			}
		}
	}
}
