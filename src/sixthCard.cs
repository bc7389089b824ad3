/*
 * Draws one random card for the sixth player slot, rejects it when it equals a card held by other
 * scripts on the BG object, and shows it as a textured clone of a prefab. Everything runs in
 * Update and carries over between frames through flags. Setting MakeThe6th takes a draw, and a
 * draw that passes the check sets a pending-creation flag. The next frame instantiates the clone
 * and applies the texture for its type and number. A duplicate destroys the clone found by name
 * and sets MakeThe6th again, so drawing repeats until a free card comes up, and the dealer
 * sixth-card script compares against the stored type and number.
 */
using System;
using UnityEngine;

[Serializable]
public class sixthCard : MonoBehaviour
{
	/// <summary>
	/// Request flag: when true, the next Update takes fresh samples and clears it. The duplicate
	/// branch sets it again, so a rejected draw is retried on the following frame.
	/// </summary>
	public bool MakeThe6th;

	/// <summary>
	/// Becomes true once this script has instantiated its card; from then on a draw that passes the
	/// check does not queue another. Nothing in this class sets it back to false.
	/// </summary>
	public bool isNotCrated;

	/// <summary>
	/// Raw Random.value samples, kept between frames so the band mapping in Update gives the same
	/// type and number every frame until the next draw.
	/// </summary>
	private float extractPlayer6Number;

	private float extractPlayer6Type;

	/// <summary>
	/// Type in 1 to 4 from the quarter bands; it stays 0 until a sample first lands in a band, and
	/// 0 selects no texture.
	/// </summary>
	public int sixthPlayerHandType;

	/// <summary>
	/// Number in 1 to 13 from thirteen equal bands; 0 until first set.
	/// </summary>
	public int sixthPlayerHandNumber;

	/// <summary>
	/// Pending creation: set by a draw that passes the check, consumed by the instantiate block
	/// near the top of the next Update.
	/// </summary>
	private bool makeThePlayerSixthCard;

	/// <summary>
	/// Textures for type 1 in number order 1 to 13; the groups starting at Ah, AC and AD serve
	/// types 2, 3 and 4 the same way.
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
	/// Prefab cloned for the card. Unity names a clone after its prefab with a (Clone) suffix, so
	/// the duplicate branch's lookup of sixthCard(Clone) finds it only when the prefab is named
	/// sixthCard.
	/// </summary>
	public GameObject cardSixth;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Looks up BG and its card scripts on every frame; if no object named BG exists, Find
		// returns null and the next line throws.
		GameObject BG = GameObject.Find("BG");
		ScriptBJ scriptBJ = BG.GetComponent<ScriptBJ>();
		thirdCardScript thirdCardScript = BG.GetComponent<thirdCardScript>();
		fourthCard fourthCard = BG.GetComponent<fourthCard>();
		fifthCard fifthCard = BG.GetComponent<fifthCard>();
		firstDealerCard firstDealerCard = BG.GetComponent<firstDealerCard>();
		// True only in the frame that takes a draw, which is the only frame the duplicate check
		// runs.
		bool newValuesExtracted = false;
		if (MakeThe6th)
		{
			extractPlayer6Type = UnityEngine.Random.value;
			extractPlayer6Number = UnityEngine.Random.value;
			newValuesExtracted = true;
			MakeThe6th = false;
		}
		// Quarter bands with the lower end open and the upper closed map the type sample to 1 to
		// 4; a sample of exactly 0 matches none and keeps the previous type. Example: 0.6 lies in
		// (0.5, 0.75], giving 3.
		if (extractPlayer6Type <= 0.25f && extractPlayer6Type > 0f)
		{
			sixthPlayerHandType = 1;
		}
		if (extractPlayer6Type <= 0.5f && extractPlayer6Type > 0.25f)
		{
			sixthPlayerHandType = 2;
		}
		if (extractPlayer6Type <= 0.75f && extractPlayer6Type > 0.5f)
		{
			sixthPlayerHandType = 3;
		}
		if (extractPlayer6Type <= 1f && extractPlayer6Type > 0.75f)
		{
			sixthPlayerHandType = 4;
		}
		// Thirteen bands of width 1/13, about 0.0769: band k is ((k-1)/13, k/13) with both ends
		// open, so a sample of exactly 0, 1 or a boundary matches none and the previous number
		// stays. Example: 0.5 lies between 0.46153846 and 0.53846157, giving 7.
		if (extractPlayer6Number < 0.07692308f && extractPlayer6Number > 0f)
		{
			sixthPlayerHandNumber = 1;
		}
		if (extractPlayer6Number < 0.15384616f && extractPlayer6Number > 0.07692308f)
		{
			sixthPlayerHandNumber = 2;
		}
		if (extractPlayer6Number < 0.23076923f && extractPlayer6Number > 0.15384616f)
		{
			sixthPlayerHandNumber = 3;
		}
		if (extractPlayer6Number < 0.30769232f && extractPlayer6Number > 0.23076923f)
		{
			sixthPlayerHandNumber = 4;
		}
		if (extractPlayer6Number < 0.3846154f && extractPlayer6Number > 0.30769232f)
		{
			sixthPlayerHandNumber = 5;
		}
		if (extractPlayer6Number < 0.46153846f && extractPlayer6Number > 0.3846154f)
		{
			sixthPlayerHandNumber = 6;
		}
		if (extractPlayer6Number < 0.53846157f && extractPlayer6Number > 0.46153846f)
		{
			sixthPlayerHandNumber = 7;
		}
		if (extractPlayer6Number < 0.61538464f && extractPlayer6Number > 0.53846157f)
		{
			sixthPlayerHandNumber = 8;
		}
		if (extractPlayer6Number < 0.6923077f && extractPlayer6Number > 0.61538464f)
		{
			sixthPlayerHandNumber = 9;
		}
		if (extractPlayer6Number < 0.7692308f && extractPlayer6Number > 0.6923077f)
		{
			sixthPlayerHandNumber = 10;
		}
		if (extractPlayer6Number < 0.84615386f && extractPlayer6Number > 0.7692308f)
		{
			sixthPlayerHandNumber = 11;
		}
		if (extractPlayer6Number < 0.9230769f && extractPlayer6Number > 0.84615386f)
		{
			sixthPlayerHandNumber = 12;
		}
		if (extractPlayer6Number < 1f && extractPlayer6Number > 0.9230769f)
		{
			sixthPlayerHandNumber = 13;
		}
		// Non-null only in the frame the clone is made, which is the only frame texturing happens.
		GameObject createdCard = null;
		// This runs before the check that sets the flag, so a card appears one frame after its
		// draw. The clone sits at this object's position plus (5.6, 1, 0.2), and isNotCrated then
		// blocks further creations.
		if (makeThePlayerSixthCard)
		{
			createdCard = (GameObject)UnityEngine.Object.Instantiate(cardSixth, new Vector3(base.transform.position.x + 5.6f, base.transform.position.y + 1f, base.transform.position.z + 0.2f), Quaternion.identity);
			makeThePlayerSixthCard = false;
			isNotCrated = true;
		}
		if (newValuesExtracted)
		{
			// A card matches only when both type and number are equal. The draw is compared
			// against the first and second player cards and the dealer card in ScriptBJ, the
			// third, fourth and fifth player cards, and the first dealer card.
			if ((scriptBJ.playerHandType == sixthPlayerHandType && scriptBJ.playerHandNumber == sixthPlayerHandNumber) || (scriptBJ.secondplayerHandNumber == sixthPlayerHandNumber && scriptBJ.secondplayerHandType == sixthPlayerHandType) || (object.Equals(scriptBJ.dealerHandType, sixthPlayerHandType) && object.Equals(scriptBJ.dealerHandNumber, sixthPlayerHandNumber)) || (thirdCardScript.thirdPlayerHandType == sixthPlayerHandType && thirdCardScript.thirdPlayerHandNumber == sixthPlayerHandNumber) || (fourthCard.fourthPlayerHandType == sixthPlayerHandType && fourthCard.fourthPlayerHandNumber == sixthPlayerHandNumber) || (fifthCard.fifthPlayerHandNumber == sixthPlayerHandNumber && fifthCard.fifthPlayerHandType == sixthPlayerHandType) || (firstDealerCard.firstDealerHandType == sixthPlayerHandType && firstDealerCard.firstDealerHandNumber == sixthPlayerHandNumber))
			{
				UnityEngine.Debug.Log("the same");
				// Removes the existing clone by name and asks for a fresh draw next frame;
				// isNotCrated is left unchanged.
				GameObject clone6th = GameObject.Find("sixthCard(Clone)");
				UnityEngine.Object.Destroy(clone6th);
				MakeThe6th = true;
			}
			else if (!isNotCrated)
			{
				// Queues creation for the next frame, but only if no card has been made yet.
				makeThePlayerSixthCard = true;
			}
		}
		// Without a new clone there is nothing to texture.
		if (createdCard == null)
		{
			return;
		}
		// The type picks a group of thirteen textures and the number picks within it: type 1 uses
		// AS to thirteenS, 2 uses Ah to thirteenH, 3 uses AC to thirteenC, 4 uses AD to thirteenD.
		// Example: type 3 with number 7 gives sevenC. A type or number of 0 matches no branch, so
		// the prefab keeps its own texture.
		if (sixthPlayerHandType == 1)
		{
			if (sixthPlayerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.AS;
			}
			if (sixthPlayerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoS;
			}
			if (sixthPlayerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeS;
			}
			if (sixthPlayerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourS;
			}
			if (sixthPlayerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveS;
			}
			if (sixthPlayerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixS;
			}
			if (sixthPlayerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenS;
			}
			if (sixthPlayerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightS;
			}
			if (sixthPlayerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineS;
			}
			if (sixthPlayerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenS;
			}
			if (sixthPlayerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenS;
			}
			if (sixthPlayerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveS;
			}
			if (sixthPlayerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenS;
			}
		}
		// Type 2: Ah for number 1 up to thirteenH for 13.
		if (sixthPlayerHandType == 2)
		{
			if (sixthPlayerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.Ah;
			}
			if (sixthPlayerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoH;
			}
			if (sixthPlayerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeH;
			}
			if (sixthPlayerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourH;
			}
			if (sixthPlayerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveH;
			}
			if (sixthPlayerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixH;
			}
			if (sixthPlayerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenH;
			}
			if (sixthPlayerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightH;
			}
			if (sixthPlayerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineH;
			}
			if (sixthPlayerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenH;
			}
			if (sixthPlayerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenH;
			}
			if (sixthPlayerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveH;
			}
			if (sixthPlayerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenH;
			}
		}
		// Type 3: AC for number 1 up to thirteenC for 13.
		if (sixthPlayerHandType == 3)
		{
			if (sixthPlayerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.AC;
			}
			if (sixthPlayerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoC;
			}
			if (sixthPlayerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeC;
			}
			if (sixthPlayerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourC;
			}
			if (sixthPlayerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveC;
			}
			if (sixthPlayerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixC;
			}
			if (sixthPlayerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenC;
			}
			if (sixthPlayerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightC;
			}
			if (sixthPlayerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineC;
			}
			if (sixthPlayerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenC;
			}
			if (sixthPlayerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenC;
			}
			if (sixthPlayerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveC;
			}
			if (sixthPlayerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenC;
			}
		}
		// Type 4: AD to thirteenD. Later frames return early before reaching here, so the clone
		// keeps this texture even if the stored type or number changes.
		if (sixthPlayerHandType == 4)
		{
			if (sixthPlayerHandNumber == 1)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.AD;
			}
			if (sixthPlayerHandNumber == 2)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twoD;
			}
			if (sixthPlayerHandNumber == 3)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.threeD;
			}
			if (sixthPlayerHandNumber == 4)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fourD;
			}
			if (sixthPlayerHandNumber == 5)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.fiveD;
			}
			if (sixthPlayerHandNumber == 6)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sixD;
			}
			if (sixthPlayerHandNumber == 7)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.sevenD;
			}
			if (sixthPlayerHandNumber == 8)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.eightD;
			}
			if (sixthPlayerHandNumber == 9)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.nineD;
			}
			if (sixthPlayerHandNumber == 10)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.tenD;
			}
			if (sixthPlayerHandNumber == 11)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.elevenD;
			}
			if (sixthPlayerHandNumber == 12)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.twelveD;
			}
			if (sixthPlayerHandNumber == 13)
			{
				createdCard.GetComponent<Renderer>().material.mainTexture = this.thirteenD;
			}
		}
	}
}
