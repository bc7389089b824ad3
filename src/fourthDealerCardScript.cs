/*
 * Deals one dealer card at random, rejects it if it repeats a card held by any of the other card
 * scripts, and then spawns a textured card object. Each Update reads the card codes that the
 * components on the BG object expose, turns two stored random floats into a type code 1–4 and a
 * number code 1–13, and checks that pair against every other hand slot. A clash destroys the
 * spawned clone and raises MakeThe4th, so the next frame draws again. A fresh pair clones
 * cardDealerSecond once and gives it the matching texture in that same frame.
 */
using System;

[Serializable]
public class fourthDealerCardScript : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Request flag: when true, the next Update draws both floats anew and clears it. Update sets
	/// it true on a clash; the first draw needs it set from another component or the Inspector,
	/// since until then both floats stay 0 and no band matches.
	/// </summary>
	public bool MakeThe4th;
	/// <summary>
	/// Random.value result in [0,1], kept across frames so that each Update derives the same number
	/// code from it until the next draw.
	/// </summary>
	private float extractDealer4Number;
	/// <summary>
	/// Random.value result in [0,1], kept across frames so that each Update derives the same type
	/// code from it until the next draw.
	/// </summary>
	private float extractDealer4Type;
	/// <summary>
	/// Type code 1–4, still 0 before any draw has matched a band; public, so other components can
	/// read it.
	/// </summary>
	public int fourthDealerHandType;
	/// <summary>
	/// Number code 1–13, still 0 before any draw has matched a band.
	/// </summary>
	public int fourthDealerHandNumber;
	/// <summary>
	/// One-shot flag, set when a non-clashing pair is found and no card has been spawned yet; the
	/// spawn step later in the same Update consumes it.
	/// </summary>
	private bool makeTheDealerFourthCard;
	/// <summary>
	/// True once this script has spawned its card. It blocks a second spawn and is cleared only on
	/// a clash, right after the clone is destroyed.
	/// </summary>
	public bool isNotCrated;
	/// <summary>
	/// Card faces chosen by type and number: type 1 uses AS to thirteenS, type 2 Ah to thirteenH,
	/// type 3 AC to thirteenC and type 4 AD to thirteenD, each run ordered by number 1 to 13.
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
	/// Runs the whole draw, check, spawn and texture cycle once per frame. The codes are recomputed
	/// from the stored floats every frame, so between draws each frame yields the same pair and
	/// repeats the same clash test.
	/// </summary>
	public virtual void  Update ()
	{
		// Looked up every frame. An object named BG carrying all of the components below must
		// exist, because the clash test dereferences each of them.
		UnityEngine.GameObject BG = UnityEngine.GameObject.Find("BG");
		ScriptBJ scriptBJ = (ScriptBJ) BG.GetComponent(typeof(ScriptBJ));
		thirdCardScript thirdCardScript = (thirdCardScript) BG.GetComponent(typeof(thirdCardScript));
		fourthCard fourthCard = (fourthCard) BG.GetComponent(typeof(fourthCard));
		fifthCard fifthCard = (fifthCard) BG.GetComponent(typeof(fifthCard));
		sixthCard sixthCard = (sixthCard) BG.GetComponent(typeof(sixthCard));
		seventhCard seventhCard = (seventhCard) BG.GetComponent(typeof(seventhCard));
		thirdCardDealerScript thirdCardDealerScript = (thirdCardDealerScript) BG.GetComponent(typeof(thirdCardDealerScript));
		secondCardDealerScript secondCardDealerScript = (secondCardDealerScript) BG.GetComponent(typeof(secondCardDealerScript));
		firstDealerCard firstDealerCard = (firstDealerCard)BG.GetComponent(typeof(firstDealerCard));
		
		// Both floats are replaced together and the request is cleared at once, so each request
		// yields exactly one new pair.
		if (this.MakeThe4th)
		{
			this.extractDealer4Type = UnityEngine.Random.value;
			this.extractDealer4Number = UnityEngine.Random.value;
			this.MakeThe4th = false;
		}
		// Type bands are quarters closed at the top: (0,0.25] gives 1, (0.25,0.5] 2, (0.5,0.75] 3
		// and (0.75,1] 4. For example, 0.6 gives 3. The bands do not overlap, so the order of
		// these tests does not matter. A float of exactly 0 matches no band, and the previous code
		// stays.
		if (this.extractDealer4Type <= 0.5f && this.extractDealer4Type > 0.25f)
		{
			this.fourthDealerHandType = 2;
		}
		if (this.extractDealer4Type <= 0.75f && this.extractDealer4Type > 0.5f)
		{
			this.fourthDealerHandType = 3;
		}
		if (this.extractDealer4Type <= 1f && this.extractDealer4Type > 0.75f)
		{
			this.fourthDealerHandType = 4;
		}
		if (this.extractDealer4Type <= 0.25f && this.extractDealer4Type > 0f)
		{
			this.fourthDealerHandType = 1;
		}
		// Number bands are thirteenths open at both ends: band k covers ((k−1)/13, k/13). For
		// example, 0.5 × 13 = 6.5 falls between 0.46153846 and 0.53846157 and gives 7. A float
		// exactly on a boundary, or exactly 1, matches no band, so the previous number code stays.
		if (this.extractDealer4Number < 0.23076923f && this.extractDealer4Number > 0.15384616f)
		{
			this.fourthDealerHandNumber = 3;
		}
		if (this.extractDealer4Number < 0.15384616f && this.extractDealer4Number > 0.07692308f)
		{
			this.fourthDealerHandNumber = 2;
		}
		if (this.extractDealer4Number < 0.30769232f && this.extractDealer4Number > 0.23076923f)
		{
			this.fourthDealerHandNumber = 4;
		}
		if (this.extractDealer4Number < 0.3846154f && this.extractDealer4Number > 0.30769232f)
		{
			this.fourthDealerHandNumber = 5;
		}
		if (this.extractDealer4Number < 0.46153846f && this.extractDealer4Number > 0.3846154f)
		{
			this.fourthDealerHandNumber = 6;
		}
		if (this.extractDealer4Number < 0.53846157f && this.extractDealer4Number > 0.46153846f)
		{
			this.fourthDealerHandNumber = 7;
		}
		if (this.extractDealer4Number < 0.61538464f && this.extractDealer4Number > 0.53846157f)
		{
			this.fourthDealerHandNumber = 8;
		}
		if (this.extractDealer4Number < 0.6923077f && this.extractDealer4Number > 0.61538464f)
		{
			this.fourthDealerHandNumber = 9;
		}
		if (this.extractDealer4Number < 0.7692308f && this.extractDealer4Number > 0.6923077f)
		{
			this.fourthDealerHandNumber = 10;
		}
		if (this.extractDealer4Number < 0.84615386f && this.extractDealer4Number > 0.7692308f)
		{
			this.fourthDealerHandNumber = 11;
		}
		if (this.extractDealer4Number < 0.9230769f && this.extractDealer4Number > 0.84615386f)
		{
			this.fourthDealerHandNumber = 12;
		}
		if (this.extractDealer4Number < 1f && this.extractDealer4Number > 0.9230769f)
		{
			this.fourthDealerHandNumber = 13;
		}
		if (this.extractDealer4Number < 0.07692308f && this.extractDealer4Number > 0f)
		{
			this.fourthDealerHandNumber = 1;
		}
		// The clash test is skipped while either code is still 0, that is, before any draw has
		// matched a band.
		if (this.fourthDealerHandType > 0 && this.fourthDealerHandNumber > 0)
		{
			// The pair clashes when both type and number equal some other slot: the two player
			// cards and the dealer card held by ScriptBJ, the third to seventh player cards, and
			// the first, second and third dealer cards. The same number with a different type does
			// not clash.
			if ((scriptBJ.playerHandType == this.fourthDealerHandType && scriptBJ.playerHandNumber == this.fourthDealerHandNumber) || (scriptBJ.secondplayerHandNumber == this.fourthDealerHandNumber && scriptBJ.secondplayerHandType == this.fourthDealerHandType) || (object.Equals(scriptBJ.dealerHandType, this.fourthDealerHandType) && object.Equals(scriptBJ.dealerHandNumber, this.fourthDealerHandNumber)) || (thirdCardScript.thirdPlayerHandType == this.fourthDealerHandType && thirdCardScript.thirdPlayerHandNumber == this.fourthDealerHandNumber) || (fourthCard.fourthPlayerHandType == this.fourthDealerHandType && fourthCard.fourthPlayerHandNumber == this.fourthDealerHandNumber) || (fifthCard.fifthPlayerHandNumber == this.fourthDealerHandNumber && fifthCard.fifthPlayerHandType == this.fourthDealerHandType) || (sixthCard.sixthPlayerHandNumber == this.fourthDealerHandNumber && sixthCard.sixthPlayerHandType == this.fourthDealerHandType) || (seventhCard.seventhPlayerHandType == this.fourthDealerHandType && seventhCard.seventhPlayerHandNumber == this.fourthDealerHandNumber) || (secondCardDealerScript.secondDealerHandType == this.fourthDealerHandType && secondCardDealerScript.secondDealerHandNumber == this.fourthDealerHandNumber) || (thirdCardDealerScript.thirdDealerHandType == this.fourthDealerHandType && thirdCardDealerScript.thirdDealerHandNumber == this.fourthDealerHandNumber) || (firstDealerCard.firstDealerHandType == this.fourthDealerHandType && firstDealerCard.firstDealerHandNumber == this.fourthDealerHandNumber))
			{
				// On a clash the pair is logged, the spawned clone is looked up by name and
				// destroyed, a redraw is requested for the next frame, and isNotCrated is cleared
				// so that the new pair can spawn.
				UnityEngine.Debug.Log("the same");
				UnityEngine.Debug.Log(this.fourthDealerHandType);
				UnityEngine.Debug.Log(this.fourthDealerHandNumber);
				UnityEngine.GameObject clone4th = UnityEngine.GameObject.Find("fourthCardDealer(Clone)");
				UnityEngine.Object.Destroy(clone4th);
				this.MakeThe4th = true;
				this.isNotCrated = false;
			}
			else if (!this.isNotCrated)
			{
				// No clash and nothing spawned yet, so a spawn is flagged. Once a card exists,
				// later frames with the same pair change nothing.
				this.makeTheDealerFourthCard = true;
			}
		}
		// Stays null on every frame except the one that spawns, so the texture is set exactly once
		// per spawn and all other frames return early.
		UnityEngine.GameObject createdCard = null;
		if (this.makeTheDealerFourthCard)
		{
			// The clone sits 4 units along x, 1 along y and 3 along z from this object, with no
			// rotation. Setting isNotCrated and clearing the flag limit it to one clone per
			// accepted pair.
			createdCard = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.cardDealerSecond, new UnityEngine.Vector3(base.transform.position.x + 4f, base.transform.position.y + 1f, base.transform.position.z + 3f), UnityEngine.Quaternion.identity);
			this.isNotCrated = true;
			this.makeTheDealerFourthCard = false;
		}
		if (createdCard == null)
		{
			return;
		}
		// Texture lookup by type, then by number; at most one inner test matches. For example,
		// type 3 with number 7 gives sevenC.
		if (this.fourthDealerHandType == 1)
		{
			if (this.fourthDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.AS;
			}
			if (this.fourthDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoS;
			}
			if (this.fourthDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeS;
			}
			if (this.fourthDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourS;
			}
			if (this.fourthDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveS;
			}
			if (this.fourthDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixS;
			}
			if (this.fourthDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenS;
			}
			if (this.fourthDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightS;
			}
			if (this.fourthDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineS;
			}
			if (this.fourthDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenS;
			}
			if (this.fourthDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenS;
			}
			if (this.fourthDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveS;
			}
			if (this.fourthDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenS;
			}
		}
		// Type 2 picks from Ah to thirteenH by number.
		if (this.fourthDealerHandType == 2)
		{
			if (this.fourthDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.Ah;
			}
			if (this.fourthDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoH;
			}
			if (this.fourthDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeH;
			}
			if (this.fourthDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourH;
			}
			if (this.fourthDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveH;
			}
			if (this.fourthDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixH;
			}
			if (this.fourthDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenH;
			}
			if (this.fourthDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightH;
			}
			if (this.fourthDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineH;
			}
			if (this.fourthDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenH;
			}
			if (this.fourthDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenH;
			}
			if (this.fourthDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveH;
			}
			if (this.fourthDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenH;
			}
		}
		// Type 3 picks from AC to thirteenC by number.
		if (this.fourthDealerHandType == 3)
		{
			if (this.fourthDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.AC;
			}
			if (this.fourthDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoC;
			}
			if (this.fourthDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeC;
			}
			if (this.fourthDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourC;
			}
			if (this.fourthDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveC;
			}
			if (this.fourthDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixC;
			}
			if (this.fourthDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenC;
			}
			if (this.fourthDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightC;
			}
			if (this.fourthDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineC;
			}
			if (this.fourthDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenC;
			}
			if (this.fourthDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenC;
			}
			if (this.fourthDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveC;
			}
			if (this.fourthDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenC;
			}
		}
		// Type 4 picks from AD to thirteenD by number; any other type code leaves the prefab's own
		// texture.
		if (this.fourthDealerHandType == 4)
		{
			if (this.fourthDealerHandNumber == 1)
			{
				createdCard.renderer.material.mainTexture = this.AD;
			}
			if (this.fourthDealerHandNumber == 2)
			{
				createdCard.renderer.material.mainTexture = this.twoD;
			}
			if (this.fourthDealerHandNumber == 3)
			{
				createdCard.renderer.material.mainTexture = this.threeD;
			}
			if (this.fourthDealerHandNumber == 4)
			{
				createdCard.renderer.material.mainTexture = this.fourD;
			}
			if (this.fourthDealerHandNumber == 5)
			{
				createdCard.renderer.material.mainTexture = this.fiveD;
			}
			if (this.fourthDealerHandNumber == 6)
			{
				createdCard.renderer.material.mainTexture = this.sixD;
			}
			if (this.fourthDealerHandNumber == 7)
			{
				createdCard.renderer.material.mainTexture = this.sevenD;
			}
			if (this.fourthDealerHandNumber == 8)
			{
				createdCard.renderer.material.mainTexture = this.eightD;
			}
			if (this.fourthDealerHandNumber == 9)
			{
				createdCard.renderer.material.mainTexture = this.nineD;
			}
			if (this.fourthDealerHandNumber == 10)
			{
				createdCard.renderer.material.mainTexture = this.tenD;
			}
			if (this.fourthDealerHandNumber == 11)
			{
				createdCard.renderer.material.mainTexture = this.elevenD;
			}
			if (this.fourthDealerHandNumber == 12)
			{
				createdCard.renderer.material.mainTexture = this.twelveD;
			}
			if (this.fourthDealerHandNumber == 13)
			{
				createdCard.renderer.material.mainTexture = this.thirteenD;
			}
		}
	}
}
