/*
 * Draws a random suit and rank for one card each time MakeThe5th is raised, rejects the draw if it
 * matches any of six other cards read from components on the "BG" object, and spawns one textured
 * card object once a non-matching draw is found. All the work happens in Update, in a fixed order:
 * draw, map two floats to suit 1–4 and rank 1–13, run the duplicate test, instantiate, then pick
 * the texture. A rejected draw destroys the clone found by name and raises MakeThe5th again, so
 * the redraw happens on the following frame. isNotCrated limits creation to one object.
 * fifthDealerCardScript reads fifthPlayerHandType and fifthPlayerHandNumber for its own duplicate
 * test.
 */
using UnityEngine;

[System.Serializable]
public class fifthCard : MonoBehaviour {	
	/// <summary>
	/// Raised to request a fresh draw; Update clears it on the same frame it draws, so one request
	/// gives exactly one draw. The duplicate branch below raises it again to force a redraw.
	/// </summary>
	public bool  MakeThe5th;	
	/// <summary>
	/// Becomes true once the card object has been instantiated and then blocks any further
	/// instantiation; nothing in this class sets it back to false.
	/// </summary>
	public bool  isNotCrated;
	/// <summary>
	/// Raw Random.value results kept across frames, so the suit and rank mapping below re-derives
	/// the same values on every frame until the next draw.
	/// </summary>
	private float extractPlayer5Number;
	private float extractPlayer5Type;
//------------------------------------------	
////////////////////SO WE HAVE CARDS PLAYER 5/////////////////	
	public int fifthPlayerHandType;
	/// <summary>
	/// Rank 1–13, paired with fifthPlayerHandType (suit 1 spades, 2 hearts, 3 clubs, 4 diamonds).
	/// Other card scripts compare both fields to avoid dealing the same card twice.
	/// </summary>
	public int fifthPlayerHandNumber;

	/// <summary>
	/// Go-ahead passed from the duplicate test to the instantiation step; it is cleared as soon as
	/// the object is created.
	/// </summary>
	private bool makeThePlayerFifhtCard;

	/// <summary>
	/// Fifty-two inspector-assigned faces in four suit blocks (S, H, C, D) of ranks 1–13; the
	/// lookup at the end of Update picks one by suit and rank.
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
	/// Prefab cloned for the visible card. The duplicate branch finds its clone by the name
	/// "fifthCard(Clone)", so the prefab's name must stay in step with that string.
	/// </summary>
	public GameObject cardFifth;
	
	void Start (){
		
	}
	
	void Update (){
		// The four card components are fetched from the shared "BG" object on every frame, and all
		// of them must live on that same object.
		GameObject BG = GameObject.Find("BG");
		ScriptBJ ScriptBJ = (ScriptBJ)BG.GetComponent(typeof(ScriptBJ));
		thirdCardScript thirdCardScript = (thirdCardScript)BG.GetComponent(typeof(thirdCardScript));
		fourthCard fourthCard = (fourthCard)BG.GetComponent(typeof(fourthCard));
		firstDealerCard firstDealerCard = (firstDealerCard)BG.GetComponent(typeof(firstDealerCard));
		
		// Limits the duplicate test to the frame of a fresh draw, so a card already accepted and
		// created is not re-tested on later frames.
		bool justExtracted = false;
		if (MakeThe5th == true){
			extractPlayer5Type=Random.value;
			extractPlayer5Number=Random.value;
			justExtracted = true;
			MakeThe5th = false;	
		 }
	// Each quarter of (0,1] gives one suit: for example, 0.6 is above 2/4 and at most 3/4, giving
	// 3. A value of exactly 0 matches no branch and leaves the previous suit in place.
	if (extractPlayer5Type  <= 1f/4 && extractPlayer5Type  > 0 )  {fifthPlayerHandType = 1;  }  //spades
	if (extractPlayer5Type  <= 2f/4 && extractPlayer5Type  > 1f/4 )  {fifthPlayerHandType = 2;  }  // hearts
	if (extractPlayer5Type  <= 3f/4 && extractPlayer5Type  > 2f/4 )  {fifthPlayerHandType = 3;  }  // clubs
	if (extractPlayer5Type  <= 1 && extractPlayer5Type  > 3f/4)   {fifthPlayerHandType = 4;  }	//diamonds	
	
	// Splits (0,1) into thirteen open bands. For example, 0.5 × 13 = 6.5 lies between 6/13 and
	// 7/13, giving rank 7. A value of 0, exactly 1, or exactly on a band edge matches no branch
	// and keeps the previous rank.
	if (extractPlayer5Number < 1f/13 && extractPlayer5Number > 0)  {fifthPlayerHandNumber = 1;  }
	if (extractPlayer5Number < 2f/13 && extractPlayer5Number > 1f/13)  {fifthPlayerHandNumber = 2;  }
	if (extractPlayer5Number < 3f/13 && extractPlayer5Number > 2f/13)  {fifthPlayerHandNumber = 3;  }
	if (extractPlayer5Number < 4f/13 && extractPlayer5Number > 3f/13)  {fifthPlayerHandNumber = 4;  }
	if (extractPlayer5Number < 5f/13 && extractPlayer5Number > 4f/13)  {fifthPlayerHandNumber = 5;  }
	if (extractPlayer5Number < 6f/13 && extractPlayer5Number > 5f/13)  {fifthPlayerHandNumber = 6;  }
	if (extractPlayer5Number < 7f/13 && extractPlayer5Number > 6f/13)  {fifthPlayerHandNumber = 7;  }
	if (extractPlayer5Number < 8f/13 && extractPlayer5Number > 7f/13)  {fifthPlayerHandNumber = 8;  }
	if (extractPlayer5Number < 9f/13 && extractPlayer5Number > 8f/13)  {fifthPlayerHandNumber = 9;  }
	if (extractPlayer5Number < 10f/13  && extractPlayer5Number > 9f/13)  {fifthPlayerHandNumber = 10;  }
	if (extractPlayer5Number < 11f/13 && extractPlayer5Number > 10f/13)  {fifthPlayerHandNumber = 11; }
	if (extractPlayer5Number < 12f/13 && extractPlayer5Number > 11f/13)  {fifthPlayerHandNumber = 12;  }
	if (extractPlayer5Number < 13f/13  && extractPlayer5Number > 12f/13)  {fifthPlayerHandNumber = 13;  }
		
		GameObject fifthCard5;
		if (justExtracted==true){
			// && binds tighter than ||, so each pair of lines compares suit and rank against a
			// single card. The cards are ScriptBJ's player, secondplayer and dealer pairs (the
			// dealer pair is compared through object.Equals), then the third and fourth player
			// cards and firstDealerCard.
			if(  ScriptBJ.playerHandType == fifthPlayerHandType 
			&& 		ScriptBJ.playerHandNumber == fifthPlayerHandNumber 
			||  ScriptBJ.secondplayerHandNumber == fifthPlayerHandNumber 
			&& 		ScriptBJ.secondplayerHandType == fifthPlayerHandType
			||	object.Equals(ScriptBJ.dealerHandType, fifthPlayerHandType)
			&& 	 object.Equals(ScriptBJ.dealerHandNumber, fifthPlayerHandNumber)
			|| 	thirdCardScript.thirdPlayerHandType == fifthPlayerHandType 
			&&		thirdCardScript.thirdPlayerHandNumber == fifthPlayerHandNumber
			||  	fourthCard.fourthPlayerHandType == fifthPlayerHandType 
			&&		fourthCard.fourthPlayerHandNumber == fifthPlayerHandNumber
			|| 	firstDealerCard.firstDealerHandType == fifthPlayerHandType
			&&		firstDealerCard.firstDealerHandNumber == fifthPlayerHandNumber 
			)  {	
				
				// On a clash, any clone already spawned is destroyed and MakeThe5th is raised, so
				// the next Update draws again; this repeats until a non-matching card comes up.
				// isNotCrated is left unchanged here.
				Debug.Log("the same");
				fifthCard5 = GameObject.Find("fifthCard(Clone)");
				Destroy(fifthCard5);
				MakeThe5th = true;
			}	
			else{
				// Creation is only requested while no card object exists yet. Once isNotCrated is
				// true, later draws still update the fields but spawn nothing.
				if (isNotCrated == false)
				//CREASE CARDS
						makeThePlayerFifhtCard = true;
			}
		}
		
		
		// Stays null on every frame without a creation, so the early return below skips texturing;
		// the texture is only set on the frame the object is made.
		GameObject fifthCard = null;
		if (makeThePlayerFifhtCard == true){
			// Spawns the card 4.8 along x, 1 along y and 0.2 along z from this object's position,
			// with no rotation.
			fifthCard = (GameObject)Instantiate (cardFifth, new Vector3(transform.position.x+4.8f, transform.position.y+1, transform.position.z+0.2f), Quaternion.identity) ;
			makeThePlayerFifhtCard = false;
			isNotCrated = true;
		}
		
		if (fifthCard == null) return;
		
		// Chooses the face by suit block, then by rank. A suit or rank outside 1–4 or 1–13, such
		// as 0 before any band has matched, leaves the texture unchanged.
		if(fifthPlayerHandType==1) {
			if(fifthPlayerHandNumber==1)fifthCard.renderer.material.mainTexture=AS;
			if(fifthPlayerHandNumber==2)fifthCard.renderer.material.mainTexture=twoS;
			if(fifthPlayerHandNumber==3)fifthCard.renderer.material.mainTexture=threeS;
			if(fifthPlayerHandNumber==4)fifthCard.renderer.material.mainTexture=fourS;
			if(fifthPlayerHandNumber==5)fifthCard.renderer.material.mainTexture=fiveS;
			if(fifthPlayerHandNumber==6)fifthCard.renderer.material.mainTexture=sixS;
			if(fifthPlayerHandNumber==7)fifthCard.renderer.material.mainTexture=sevenS;
			if(fifthPlayerHandNumber==8)fifthCard.renderer.material.mainTexture=eightS;
			if(fifthPlayerHandNumber==9)fifthCard.renderer.material.mainTexture=nineS;
			if(fifthPlayerHandNumber==10)fifthCard.renderer.material.mainTexture=tenS;
			if(fifthPlayerHandNumber==11)fifthCard.renderer.material.mainTexture=elevenS;
			if(fifthPlayerHandNumber==12)fifthCard.renderer.material.mainTexture=twelveS;
			if(fifthPlayerHandNumber==13)fifthCard.renderer.material.mainTexture=thirteenS;
		}	
		// Hearts block, with the same rank order as spades.
		if(fifthPlayerHandType==2) {
			if(fifthPlayerHandNumber==1)fifthCard.renderer.material.mainTexture=Ah;
			if(fifthPlayerHandNumber==2)fifthCard.renderer.material.mainTexture=twoH;
			if(fifthPlayerHandNumber==3)fifthCard.renderer.material.mainTexture=threeH;
			if(fifthPlayerHandNumber==4)fifthCard.renderer.material.mainTexture=fourH;
			if(fifthPlayerHandNumber==5)fifthCard.renderer.material.mainTexture=fiveH;
			if(fifthPlayerHandNumber==6)fifthCard.renderer.material.mainTexture=sixH;
			if(fifthPlayerHandNumber==7)fifthCard.renderer.material.mainTexture=sevenH;
			if(fifthPlayerHandNumber==8)fifthCard.renderer.material.mainTexture=eightH;
			if(fifthPlayerHandNumber==9)fifthCard.renderer.material.mainTexture=nineH;
			if(fifthPlayerHandNumber==10)fifthCard.renderer.material.mainTexture=tenH;
			if(fifthPlayerHandNumber==11)fifthCard.renderer.material.mainTexture=elevenH;
			if(fifthPlayerHandNumber==12)fifthCard.renderer.material.mainTexture=twelveH;
			if(fifthPlayerHandNumber==13)fifthCard.renderer.material.mainTexture=thirteenH;
		}  
		
		
		// Clubs block, same rank order.
		if(fifthPlayerHandType==3) {
			if(fifthPlayerHandNumber==1)fifthCard.renderer.material.mainTexture=AC;
			if(fifthPlayerHandNumber==2)fifthCard.renderer.material.mainTexture=twoC;
			if(fifthPlayerHandNumber==3)fifthCard.renderer.material.mainTexture=threeC;
			if(fifthPlayerHandNumber==4)fifthCard.renderer.material.mainTexture=fourC;
			if(fifthPlayerHandNumber==5)fifthCard.renderer.material.mainTexture=fiveC;
			if(fifthPlayerHandNumber==6)fifthCard.renderer.material.mainTexture=sixC;
			if(fifthPlayerHandNumber==7)fifthCard.renderer.material.mainTexture=sevenC;
			if(fifthPlayerHandNumber==8)fifthCard.renderer.material.mainTexture=eightC;
			if(fifthPlayerHandNumber==9)fifthCard.renderer.material.mainTexture=nineC;
			if(fifthPlayerHandNumber==10)fifthCard.renderer.material.mainTexture=tenC;
			if(fifthPlayerHandNumber==11)fifthCard.renderer.material.mainTexture=elevenC;
			if(fifthPlayerHandNumber==12)fifthCard.renderer.material.mainTexture=twelveC;
			if(fifthPlayerHandNumber==13)fifthCard.renderer.material.mainTexture=thirteenC;
		} 
		
		
		// Diamonds block, same rank order.
		if(fifthPlayerHandType==4) {
			if(fifthPlayerHandNumber==1)fifthCard.renderer.material.mainTexture=AD;
			if(fifthPlayerHandNumber==2)fifthCard.renderer.material.mainTexture=twoD;
			if(fifthPlayerHandNumber==3)fifthCard.renderer.material.mainTexture=threeD;
			if(fifthPlayerHandNumber==4)fifthCard.renderer.material.mainTexture=fourD;
			if(fifthPlayerHandNumber==5)fifthCard.renderer.material.mainTexture=fiveD;
			if(fifthPlayerHandNumber==6)fifthCard.renderer.material.mainTexture=sixD;
			if(fifthPlayerHandNumber==7)fifthCard.renderer.material.mainTexture=sevenD;
			if(fifthPlayerHandNumber==8)fifthCard.renderer.material.mainTexture=eightD;
			if(fifthPlayerHandNumber==9)fifthCard.renderer.material.mainTexture=nineD;
			if(fifthPlayerHandNumber==10)fifthCard.renderer.material.mainTexture=tenD;
			if(fifthPlayerHandNumber==11)fifthCard.renderer.material.mainTexture=elevenD;
			if(fifthPlayerHandNumber==12)fifthCard.renderer.material.mainTexture=twelveD;
			if(fifthPlayerHandNumber==13)fifthCard.renderer.material.mainTexture=thirteenD;
		}
		
		
		
	}
}
