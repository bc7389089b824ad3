/*
 * Draws the dealer's second card at random, draws again while the pair repeats a card held by
 * another card script, and spawns one textured card object when the pair is new. Each Update
 * rebuilds a type code 1–4 and a number code 1–13 from two stored random floats, using the same
 * bands as fourthDealerCardScript. It then compares the pair with the player cards and the first
 * dealer card read from the BG object. A fresh pair clones cardDealerSecond once, destroys the
 * object named "secondCard DEalerDelate(Clone)" and applies the matching texture in that frame.
 */
using System;

[Serializable]
public class secondCardDealerScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Request flag for a new draw. Update sets it true on a clash; otherwise it must be set from
	/// another component or the Inspector before the first draw, because the floats start at 0 and
	/// match no band.
	/// </summary>
	public bool makeThe2rd;
	/// <summary>
	/// Random.value result in [0,1], kept between frames so that each Update derives the same
	/// number code from it.
	/// </summary>
	private float extractDealer2Number;
	/// <summary>
	/// Random.value result in [0,1], kept between frames so that each Update derives the same type
	/// code from it.
	/// </summary>
	private float extractDealer2Type;
	/// <summary>
	/// Type code 1–4, 0 until a draw matches a band. fourthDealerCardScript compares its own pair
	/// against this field and secondDealerHandNumber.
	/// </summary>
	public int secondDealerHandType;
	public int secondDealerHandNumber;
	private bool makeTheDealerSecondCard;
	/// <summary>
	/// Set true in every no-clash frame and never cleared here, so this script spawns at most one
	/// card.
	/// </summary>
	public bool isNotCrated;
	/// <summary>
	/// Card faces chosen by type and number: type 1 uses AS to thirteenS, type 2 Ah to thirteenH,
	/// type 3 AC to thirteenC and type 4 AD to thirteenD, each ordered by number 1 to 13.
	/// </summary>
	public UnityEngine.Texture AS;
	public UnityEngine.Texture twoS;
	public UnityEngine.Texture threeS;
	public UnityEngine.Texture fourS;
	public UnityEngine.Texture fiveS;
	public UnityEngine.Texture sixS;
	public UnityEngine.Texture sevenS;
	public UnityEngine.Texture eightS;
	public UnityEngine.Texture nineS;
	public UnityEngine.Texture tenS;
	public UnityEngine.Texture elevenS;
	public UnityEngine.Texture twelveS;
	public UnityEngine.Texture thirteenS;
	public UnityEngine.Texture Ah;
	public UnityEngine.Texture twoH;
	public UnityEngine.Texture threeH;
	public UnityEngine.Texture fourH;
	public UnityEngine.Texture fiveH;
	public UnityEngine.Texture sixH;
	public UnityEngine.Texture sevenH;
	public UnityEngine.Texture eightH;
	public UnityEngine.Texture nineH;
	public UnityEngine.Texture tenH;
	public UnityEngine.Texture elevenH;
	public UnityEngine.Texture twelveH;
	public UnityEngine.Texture thirteenH;
	public UnityEngine.Texture AC;
	public UnityEngine.Texture twoC;
	public UnityEngine.Texture threeC;
	public UnityEngine.Texture fourC;
	public UnityEngine.Texture fiveC;
	public UnityEngine.Texture sixC;
	public UnityEngine.Texture sevenC;
	public UnityEngine.Texture eightC;
	public UnityEngine.Texture nineC;
	public UnityEngine.Texture tenC;
	public UnityEngine.Texture elevenC;
	public UnityEngine.Texture twelveC;
	public UnityEngine.Texture thirteenC;
	public UnityEngine.Texture AD;
	public UnityEngine.Texture twoD;
	public UnityEngine.Texture threeD;
	public UnityEngine.Texture fourD;
	public UnityEngine.Texture fiveD;
	public UnityEngine.Texture sixD;
	public UnityEngine.Texture sevenD;
	public UnityEngine.Texture eightD;
	public UnityEngine.Texture nineD;
	public UnityEngine.Texture tenD;
	public UnityEngine.Texture elevenD;
	public UnityEngine.Texture twelveD;
	public UnityEngine.Texture thirteenD;
	/// <summary>
	/// Prefab cloned for the dealt card; the clone's renderer material receives the chosen texture.
	/// </summary>
	public UnityEngine.GameObject cardDealerSecond;
	
	public virtual void  Start ()
	{
	}
	
	/// <summary>
	/// Recomputes the codes and repeats the clash test every frame. A clashing pair therefore keeps
	/// requesting redraws until a draw no longer clashes.
	/// </summary>
	public virtual void  Update ()
	{
		// An object named BG carrying all of these components must exist, because the clash test
		// dereferences each of them.
		UnityEngine.GameObject BG = UnityEngine.GameObject.Find("BG");
		ScriptBJ scriptBJ = (ScriptBJ) BG.GetComponent(typeof(ScriptBJ));
		thirdCardScript thirdCardScript = (thirdCardScript) BG.GetComponent(typeof(thirdCardScript));
		fourthCard fourthCard = (fourthCard) BG.GetComponent(typeof(fourthCard));
		fifthCard fifthCard = (fifthCard) BG.GetComponent(typeof(fifthCard));
		sixthCard sixthCard = (sixthCard) BG.GetComponent(typeof(sixthCard));
		seventhCard seventhCard = (seventhCard) BG.GetComponent(typeof(seventhCard));
		// Looked up every frame, before any decision is made. In every no-clash frame it is
		// destroyed, not only in the frame that spawns.
		UnityEngine.GameObject secondCardToDelete = UnityEngine.GameObject.Find("secondCard DEalerDelate(Clone)");
		firstDealerCard firstDealerCard = (firstDealerCard) BG.GetComponent(typeof(firstDealerCard));
		// Both floats are replaced together and the request is cleared, so each request yields one
		// new pair.
		if (this.makeThe2rd)
		{
			this.extractDealer2Type = UnityEngine.Random.value;
			this.extractDealer2Number = UnityEngine.Random.value;
			this.makeThe2rd = false;
		}
		// Quarter bands closed at the top: (0,0.25] gives 1, (0.25,0.5] 2, (0.5,0.75] 3 and
		// (0.75,1] 4. A float of exactly 0 matches none, and the previous code stays.
		if (this.extractDealer2Type <= 0.5f && this.extractDealer2Type > 0.25f)
		{
			this.secondDealerHandType = 2;
		}
		if (this.extractDealer2Type <= 0.75f && this.extractDealer2Type > 0.5f)
		{
			this.secondDealerHandType = 3;
		}
		if (this.extractDealer2Type <= 1f && this.extractDealer2Type > 0.75f)
		{
			this.secondDealerHandType = 4;
		}
		if (this.extractDealer2Type <= 0.25f && this.extractDealer2Type > 0f)
		{
			this.secondDealerHandType = 1;
		}
		// Thirteenth bands open at both ends: band k covers ((k−1)/13, k/13). For example, 0.1 ×
		// 13 = 1.3 falls between 0.07692308 and 0.15384616 and gives 2. Exact boundaries and 1
		// itself match no band, so the previous code stays.
		if (this.extractDealer2Number < 0.23076923f && this.extractDealer2Number > 0.15384616f)
		{
			this.secondDealerHandNumber = 3;
		}
		if (this.extractDealer2Number < 0.15384616f && this.extractDealer2Number > 0.07692308f)
		{
			this.secondDealerHandNumber = 2;
		}
		if (this.extractDealer2Number < 0.30769232f && this.extractDealer2Number > 0.23076923f)
		{
			this.secondDealerHandNumber = 4;
		}
		if (this.extractDealer2Number < 0.3846154f && this.extractDealer2Number > 0.30769232f)
		{
			this.secondDealerHandNumber = 5;
		}
		if (this.extractDealer2Number < 0.46153846f && this.extractDealer2Number > 0.3846154f)
		{
			this.secondDealerHandNumber = 6;
		}
		if (this.extractDealer2Number < 0.53846157f && this.extractDealer2Number > 0.46153846f)
		{
			this.secondDealerHandNumber = 7;
		}
		if (this.extractDealer2Number < 0.61538464f && this.extractDealer2Number > 0.53846157f)
		{
			this.secondDealerHandNumber = 8;
		}
		if (this.extractDealer2Number < 0.6923077f && this.extractDealer2Number > 0.61538464f)
		{
			this.secondDealerHandNumber = 9;
		}
		if (this.extractDealer2Number < 0.7692308f && this.extractDealer2Number > 0.6923077f)
		{
			this.secondDealerHandNumber = 10;
		}
		if (this.extractDealer2Number < 0.84615386f && this.extractDealer2Number > 0.7692308f)
		{
			this.secondDealerHandNumber = 11;
		}
		if (this.extractDealer2Number < 0.9230769f && this.extractDealer2Number > 0.84615386f)
		{
			this.secondDealerHandNumber = 12;
		}
		if (this.extractDealer2Number < 1f && this.extractDealer2Number > 0.9230769f)
		{
			this.secondDealerHandNumber = 13;
		}
		if (this.extractDealer2Number < 0.07692308f && this.extractDealer2Number > 0f)
		{
			this.secondDealerHandNumber = 1;
		}
		// Non-null only in the frame that spawns, so the texture is applied once and all other
		// frames return early.
		UnityEngine.GameObject createdCard = null;
		// Nothing is compared or spawned while either code is still 0.
		if (this.secondDealerHandNumber > 0 && this.secondDealerHandType > 0)
		{
			// The pair clashes when both type and number equal the first or second player card or
			// the dealer card in ScriptBJ, a third to seventh player card, or the first dealer
			// card. The third and fourth dealer cards are not part of this test.
			if ((scriptBJ.playerHandType == this.secondDealerHandType && scriptBJ.playerHandNumber == this.secondDealerHandNumber) || (scriptBJ.secondplayerHandNumber == this.secondDealerHandNumber && scriptBJ.secondplayerHandType == this.secondDealerHandType) || (object.Equals(scriptBJ.dealerHandType, this.secondDealerHandType) && object.Equals(scriptBJ.dealerHandNumber, this.secondDealerHandNumber)) || (thirdCardScript.thirdPlayerHandType == this.secondDealerHandType && thirdCardScript.thirdPlayerHandNumber == this.secondDealerHandNumber) || (fourthCard.fourthPlayerHandType == this.secondDealerHandType && fourthCard.fourthPlayerHandNumber == this.secondDealerHandNumber) || (fifthCard.fifthPlayerHandNumber == this.secondDealerHandNumber && fifthCard.fifthPlayerHandType == this.secondDealerHandType) || (sixthCard.sixthPlayerHandNumber == this.secondDealerHandNumber && sixthCard.sixthPlayerHandType == this.secondDealerHandType) || (seventhCard.seventhPlayerHandType == this.secondDealerHandType && seventhCard.seventhPlayerHandNumber == this.secondDealerHandNumber) || (firstDealerCard.firstDealerHandType == this.secondDealerHandType && firstDealerCard.firstDealerHandNumber == this.secondDealerHandNumber))
			{
				// A clash only requests a redraw for the next frame. Unlike
				// fourthDealerCardScript, nothing is destroyed here and isNotCrated is not
				// cleared.
				UnityEngine.Debug.Log("the same");
				this.makeThe2rd = true;
			}
			else
			{
				if (!this.isNotCrated)
				{
					// Spawned at this object's x, 1 unit up in y and 3 along z, with no rotation.
					createdCard = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.cardDealerSecond, new UnityEngine.Vector3(base.transform.position.x, base.transform.position.y + 1f, base.transform.position.z + 3f), UnityEngine.Quaternion.identity);
				}
				// The destroy call and the isNotCrated assignment follow the spawn check in every
				// no-clash frame, so the spawn check passes only the first time.
				UnityEngine.Object.Destroy(secondCardToDelete);
				this.isNotCrated = true;
			}
		}
		if (createdCard == null)
		{
			return;
		}
		// Texture lookup by type, then by number; at most one inner test matches. For example,
		// type 1 with number 12 gives twelveS.
		if (this.secondDealerHandType == 1)
		{
			if (this.secondDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.AS;
			}
			if (this.secondDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoS;
			}
			if (this.secondDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeS;
			}
			if (this.secondDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourS;
			}
			if (this.secondDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveS;
			}
			if (this.secondDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixS;
			}
			if (this.secondDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenS;
			}
			if (this.secondDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightS;
			}
			if (this.secondDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineS;
			}
			if (this.secondDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenS;
			}
			if (this.secondDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenS;
			}
			if (this.secondDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveS;
			}
			if (this.secondDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenS;
			}
		}
		// Type 2 picks from Ah to thirteenH by number.
		if (this.secondDealerHandType == 2)
		{
			if (this.secondDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.Ah;
			}
			if (this.secondDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoH;
			}
			if (this.secondDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeH;
			}
			if (this.secondDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourH;
			}
			if (this.secondDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveH;
			}
			if (this.secondDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixH;
			}
			if (this.secondDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenH;
			}
			if (this.secondDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightH;
			}
			if (this.secondDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineH;
			}
			if (this.secondDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenH;
			}
			if (this.secondDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenH;
			}
			if (this.secondDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveH;
			}
			if (this.secondDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenH;
			}
		}
		// Type 3 picks from AC to thirteenC by number.
		if (this.secondDealerHandType == 3)
		{
			if (this.secondDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.AC;
			}
			if (this.secondDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoC;
			}
			if (this.secondDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeC;
			}
			if (this.secondDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourC;
			}
			if (this.secondDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveC;
			}
			if (this.secondDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixC;
			}
			if (this.secondDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenC;
			}
			if (this.secondDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightC;
			}
			if (this.secondDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineC;
			}
			if (this.secondDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenC;
			}
			if (this.secondDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenC;
			}
			if (this.secondDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveC;
			}
			if (this.secondDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenC;
			}
		}
		// Type 4 picks from AD to thirteenD by number; any other type code leaves the prefab's own
		// texture.
		if (this.secondDealerHandType == 4)
		{
			if (this.secondDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.AD;
			}
			if (this.secondDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoD;
			}
			if (this.secondDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeD;
			}
			if (this.secondDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourD;
			}
			if (this.secondDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveD;
			}
			if (this.secondDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixD;
			}
			if (this.secondDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenD;
			}
			if (this.secondDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightD;
			}
			if (this.secondDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineD;
			}
			if (this.secondDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenD;
			}
			if (this.secondDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenD;
			}
			if (this.secondDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveD;
			}
			if (this.secondDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenD;
			}
		}
	}
}
