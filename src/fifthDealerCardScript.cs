/*
 * Draws a random suit and rank for one dealer card when MakeThe5th is raised, checks it against
 * twelve other cards held by components on the "BG" object, and spawns one textured card object
 * for it. Unlike fifthCard, the duplicate test here runs on every frame once both suit and rank
 * are non-zero, not only on the frame of a draw. So if a compared card later holds the same suit
 * and rank, this card's clone is destroyed, isNotCrated is cleared and a fresh draw follows on the
 * next frame. Creation, placement and texture lookup otherwise happen once per spawned object.
 */
using UnityEngine;

[System.Serializable]
public class fifthDealerCardScript : MonoBehaviour {	
	
	/// <summary>
	/// Request for a fresh draw. Update consumes it on the frame it reads it, and the clash branch
	/// raises it again.
	/// </summary>
	public bool  MakeThe5th;
	

	/// <summary>
	/// Last Random.value pair, kept across frames so the mapping below re-derives the same suit and
	/// rank on every frame.
	/// </summary>
	private float extractDealer5Number;
	private float extractDealer5Type;
	

//------------------------------------------
	
////////////////////SO WE HAVE CARDS/////////////////	
	public int fifthDealerHandType;
	/// <summary>
	/// Rank 1–13; the suit field above is 1–4 (1 spades, 2 hearts, 3 clubs, 4 diamonds). Both stay
	/// 0 until the first successful mapping, which the duplicate test's &gt; 0 guard relies on.
	/// </summary>
	public int fifthDealerHandNumber;
	
	/// <summary>
	/// True once the clone has been spawned; the clash branch resets it so that the redrawn card
	/// can be spawned again.
	/// </summary>
	public bool isNotCrated;
	
	/// <summary>
	/// Carries the go-ahead from the duplicate test to the instantiation step within one frame; it
	/// is cleared on creation.
	/// </summary>
	private bool makeTheDealerFifthCard;
//---------DEALER CARD --------

	public object sixthDealerHandType;
	public object sixthDealerHandNumber;
	
	/// <summary>
	/// Fifty-two inspector-assigned faces in four suit blocks (S, H, C, D) of ranks 1–13, chosen at
	/// the end of Update.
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
	/// Prefab for the dealer card. Its clone is found by the name "fifthCardDealer(Clone)", which
	/// ties the prefab's name to that string.
	/// </summary>
	public GameObject cardDealerFifth;
	
	
	
	void Start (){
		
	}
	
	void Update (){
		
		// Ten card components are fetched from BG on every frame, and each one is needed by the
		// duplicate test whenever evaluation reaches its comparison.
		GameObject BG = GameObject.Find("BG");
		ScriptBJ ScriptBJ = (ScriptBJ)BG.GetComponent(typeof(ScriptBJ));
		thirdCardScript thirdCardScript = (thirdCardScript)BG.GetComponent(typeof(thirdCardScript));
		fourthCard fourthCard = (fourthCard)BG.GetComponent(typeof(fourthCard));
		fifthCard fifthCard = (fifthCard)BG.GetComponent(typeof(fifthCard));
		sixthCard sixthCard = (sixthCard)BG.GetComponent(typeof(sixthCard));
		seventhCard seventhCard = (seventhCard)BG.GetComponent(typeof(seventhCard));
		thirdCardDealerScript thirdCardDealerScript = (thirdCardDealerScript)BG.GetComponent(typeof(thirdCardDealerScript));
		fourthDealerCardScript fourthDealerCardScript = (fourthDealerCardScript)BG.GetComponent(typeof(fourthDealerCardScript));
		secondCardDealerScript secondCardDealerScript = (secondCardDealerScript)BG.GetComponent(typeof(secondCardDealerScript));
		firstDealerCard firstDealerCard = (firstDealerCard)BG.GetComponent(typeof(firstDealerCard));
		
		
		
		// There is no just-drawn flag here: the values drawn now are also what the per-frame test
		// below keeps checking.
		if (MakeThe5th==true){
			extractDealer5Type=Random.value;
			extractDealer5Number=Random.value;
		MakeThe5th = false;
			
		}
		
		// For example, 0.2 is at most 1/4 and above 0, giving spades (1). Exactly 0 matches no
		// branch and keeps the old suit.
		if (extractDealer5Type  <= 1f/4 && extractDealer5Type  > 0 )  {fifthDealerHandType = 1;  }  //spades
		if (extractDealer5Type  <= 2f/4 && extractDealer5Type  > 1f/4 )  {fifthDealerHandType = 2;  }  // hearts
		if (extractDealer5Type  <= 3f/4 && extractDealer5Type  > 2f/4 )  {fifthDealerHandType = 3;  }  // clubs
		if (extractDealer5Type  <= 1 && extractDealer5Type  > 3f/4)   {fifthDealerHandType = 4;  }	//diamonds	

	// For example, 0.95 × 13 = 12.35, which lies between 12/13 and 13/13 and gives rank 13. A
	// value of 0, exactly 1, or a band edge leaves the previous rank.
	if (extractDealer5Number < 1f/13 && extractDealer5Number > 0)  {fifthDealerHandNumber = 1;  }
	if (extractDealer5Number < 2f/13 && extractDealer5Number > 1f/13)  {fifthDealerHandNumber = 2;  }
	if (extractDealer5Number < 3f/13 && extractDealer5Number > 2f/13)  {fifthDealerHandNumber = 3;  }
	if (extractDealer5Number < 4f/13 && extractDealer5Number > 3f/13)  {fifthDealerHandNumber = 4;  }
	if (extractDealer5Number < 5f/13 && extractDealer5Number > 4f/13)  {fifthDealerHandNumber = 5;  }
	if (extractDealer5Number < 6f/13 && extractDealer5Number > 5f/13)  {fifthDealerHandNumber = 6;  }
	if (extractDealer5Number < 7f/13 && extractDealer5Number > 6f/13)  {fifthDealerHandNumber = 7;  }
	if (extractDealer5Number < 8f/13 && extractDealer5Number > 7f/13)  {fifthDealerHandNumber = 8;  }
	if (extractDealer5Number < 9f/13 && extractDealer5Number > 8f/13)  {fifthDealerHandNumber = 9;  }
	if (extractDealer5Number < 10f/13  && extractDealer5Number > 9f/13)  {fifthDealerHandNumber = 10;  }
	if (extractDealer5Number < 11f/13 && extractDealer5Number > 10f/13)  {fifthDealerHandNumber = 11; }
	if (extractDealer5Number < 12f/13 && extractDealer5Number > 11f/13)  {fifthDealerHandNumber = 12;  }
	if (extractDealer5Number < 13f/13  && extractDealer5Number > 12f/13)  {fifthDealerHandNumber = 13;  }	
		
		GameObject fifthCardDealer;
		// The > 0 guard skips the test until a first draw has mapped; after that it runs every
		// frame against twelve cards. Each pair of lines is one suit-and-rank match because &&
		// binds tighter than ||. A compared card whose fields are still 0 can never match, since
		// this card's values are positive.
		if (fifthDealerHandNumber > 0 && fifthDealerHandType > 0 ){
			if(   ScriptBJ.playerHandType == fifthDealerHandType 
			&& 		ScriptBJ.playerHandNumber == fifthDealerHandNumber 
			||  ScriptBJ.secondplayerHandNumber == fifthDealerHandNumber 
			&& 		ScriptBJ.secondplayerHandType == fifthDealerHandType
			||	object.Equals(ScriptBJ.dealerHandType, fifthDealerHandType)
			&& 	 object.Equals(ScriptBJ.dealerHandNumber, fifthDealerHandNumber)
			|| 	thirdCardScript.thirdPlayerHandType == fifthDealerHandType 
			&&		thirdCardScript.thirdPlayerHandNumber == fifthDealerHandNumber
			||  	fourthCard.fourthPlayerHandType == fifthDealerHandType 
			&&		fourthCard.fourthPlayerHandNumber == fifthDealerHandNumber
			||	 	fifthCard.fifthPlayerHandNumber == fifthDealerHandNumber 
			&& 	fifthCard.fifthPlayerHandType == fifthDealerHandType
			||	 sixthCard.sixthPlayerHandNumber == fifthDealerHandNumber 
			&& 	sixthCard.sixthPlayerHandType == fifthDealerHandType 
			|| 	seventhCard.seventhPlayerHandType == fifthDealerHandType
			&&		seventhCard.seventhPlayerHandNumber == fifthDealerHandNumber 
			|| 	thirdCardDealerScript.thirdDealerHandType == fifthDealerHandType
			&&		thirdCardDealerScript.thirdDealerHandNumber == fifthDealerHandNumber 
			||  	fourthDealerCardScript.fourthDealerHandNumber == fifthDealerHandNumber 
			&&		fourthDealerCardScript.fourthDealerHandType == fifthDealerHandType
			|| 	secondCardDealerScript.secondDealerHandType == fifthDealerHandType
			&&		secondCardDealerScript.secondDealerHandNumber == fifthDealerHandNumber  
			|| 	firstDealerCard.firstDealerHandType == fifthDealerHandType
			&&		firstDealerCard.firstDealerHandNumber == fifthDealerHandNumber 
			
			)  {	
				
				// On a clash, the spawned clone is destroyed, a redraw is requested and
				// isNotCrated is cleared, so the redrawn card passes the else branch and is
				// spawned anew. Because the test repeats every frame, this also fires when a
				// compared card takes the same suit and rank after this one was placed.
				Debug.Log("the same");
				fifthCardDealer = GameObject.Find("fifthCardDealer(Clone)");
				Destroy(fifthCardDealer);
				MakeThe5th = true;
				isNotCrated = false;
			}	
			else{ 
			// After creation isNotCrated is true, so the per-frame else path stops here and no
			// second clone appears.
			if (isNotCrated == false)
			//CREASE CARDS
					makeTheDealerFifthCard = true;
			}
			
		}
		
		// Null except on the creation frame, so the return below limits texturing to that single
		// frame.
		GameObject cardDealer5Clone = null;
		if (makeTheDealerFifthCard==true){
			// Placed 4.8 along x, 0.98 along y and 3 along z from this object's position, with no
			// rotation.
			cardDealer5Clone = (GameObject)Instantiate (cardDealerFifth, new Vector3(transform.position.x+4.8f, transform.position.y+0.98f, transform.position.z+3), Quaternion.identity) ;
			
			isNotCrated = true;
			makeTheDealerFifthCard = false;
			
			}
			
		if (cardDealer5Clone == null) return;
			
		// Face lookup by suit block, then by rank, following the same layout as the texture
		// fields. Values outside 1–4 or 1–13 leave the texture unchanged.
		if(fifthDealerHandType==1) {
			if(fifthDealerHandNumber==1)cardDealer5Clone.renderer.material.mainTexture=AS;
			if(fifthDealerHandNumber==2)cardDealer5Clone.renderer.material.mainTexture=twoS;
			if(fifthDealerHandNumber==3)cardDealer5Clone.renderer.material.mainTexture=threeS;
			if(fifthDealerHandNumber==4)cardDealer5Clone.renderer.material.mainTexture=fourS;
			if(fifthDealerHandNumber==5)cardDealer5Clone.renderer.material.mainTexture=fiveS;
			if(fifthDealerHandNumber==6)cardDealer5Clone.renderer.material.mainTexture=sixS;
			if(fifthDealerHandNumber==7)cardDealer5Clone.renderer.material.mainTexture=sevenS;
			if(fifthDealerHandNumber==8)cardDealer5Clone.renderer.material.mainTexture=eightS;
			if(fifthDealerHandNumber==9)cardDealer5Clone.renderer.material.mainTexture=nineS;
			if(fifthDealerHandNumber==10)cardDealer5Clone.renderer.material.mainTexture=tenS;
			if(fifthDealerHandNumber==11)cardDealer5Clone.renderer.material.mainTexture=elevenS;
			if(fifthDealerHandNumber==12)cardDealer5Clone.renderer.material.mainTexture=twelveS;
			if(fifthDealerHandNumber==13)cardDealer5Clone.renderer.material.mainTexture=thirteenS;
		}	
		// Hearts block, with the same rank order as spades.
		if(fifthDealerHandType==2) {
			if(fifthDealerHandNumber==1)cardDealer5Clone.renderer.material.mainTexture=Ah;
			if(fifthDealerHandNumber==2)cardDealer5Clone.renderer.material.mainTexture=twoH;
			if(fifthDealerHandNumber==3)cardDealer5Clone.renderer.material.mainTexture=threeH;
			if(fifthDealerHandNumber==4)cardDealer5Clone.renderer.material.mainTexture=fourH;
			if(fifthDealerHandNumber==5)cardDealer5Clone.renderer.material.mainTexture=fiveH;
			if(fifthDealerHandNumber==6)cardDealer5Clone.renderer.material.mainTexture=sixH;
			if(fifthDealerHandNumber==7)cardDealer5Clone.renderer.material.mainTexture=sevenH;
			if(fifthDealerHandNumber==8)cardDealer5Clone.renderer.material.mainTexture=eightH;
			if(fifthDealerHandNumber==9)cardDealer5Clone.renderer.material.mainTexture=nineH;
			if(fifthDealerHandNumber==10)cardDealer5Clone.renderer.material.mainTexture=tenH;
			if(fifthDealerHandNumber==11)cardDealer5Clone.renderer.material.mainTexture=elevenH;
			if(fifthDealerHandNumber==12)cardDealer5Clone.renderer.material.mainTexture=twelveH;
			if(fifthDealerHandNumber==13)cardDealer5Clone.renderer.material.mainTexture=thirteenH;
		}  
		
		
		// Clubs block, same rank order.
		if(fifthDealerHandType==3) {
			if(fifthDealerHandNumber==1)cardDealer5Clone.renderer.material.mainTexture=AC;
			if(fifthDealerHandNumber==2)cardDealer5Clone.renderer.material.mainTexture=twoC;
			if(fifthDealerHandNumber==3)cardDealer5Clone.renderer.material.mainTexture=threeC;
			if(fifthDealerHandNumber==4)cardDealer5Clone.renderer.material.mainTexture=fourC;
			if(fifthDealerHandNumber==5)cardDealer5Clone.renderer.material.mainTexture=fiveC;
			if(fifthDealerHandNumber==6)cardDealer5Clone.renderer.material.mainTexture=sixC;
			if(fifthDealerHandNumber==7)cardDealer5Clone.renderer.material.mainTexture=sevenC;
			if(fifthDealerHandNumber==8)cardDealer5Clone.renderer.material.mainTexture=eightC;
			if(fifthDealerHandNumber==9)cardDealer5Clone.renderer.material.mainTexture=nineC;
			if(fifthDealerHandNumber==10)cardDealer5Clone.renderer.material.mainTexture=tenC;
			if(fifthDealerHandNumber==11)cardDealer5Clone.renderer.material.mainTexture=elevenC;
			if(fifthDealerHandNumber==12)cardDealer5Clone.renderer.material.mainTexture=twelveC;
			if(fifthDealerHandNumber==13)cardDealer5Clone.renderer.material.mainTexture=thirteenC;
		} 
		
		
		// Diamonds block, same rank order.
		if(fifthDealerHandType==4) {
			if(fifthDealerHandNumber==1)cardDealer5Clone.renderer.material.mainTexture=AD;
			if(fifthDealerHandNumber==2)cardDealer5Clone.renderer.material.mainTexture=twoD;
			if(fifthDealerHandNumber==3)cardDealer5Clone.renderer.material.mainTexture=threeD;
			if(fifthDealerHandNumber==4)cardDealer5Clone.renderer.material.mainTexture=fourD;
			if(fifthDealerHandNumber==5)cardDealer5Clone.renderer.material.mainTexture=fiveD;
			if(fifthDealerHandNumber==6)cardDealer5Clone.renderer.material.mainTexture=sixD;
			if(fifthDealerHandNumber==7)cardDealer5Clone.renderer.material.mainTexture=sevenD;
			if(fifthDealerHandNumber==8)cardDealer5Clone.renderer.material.mainTexture=eightD;
			if(fifthDealerHandNumber==9)cardDealer5Clone.renderer.material.mainTexture=nineD;
			if(fifthDealerHandNumber==10)cardDealer5Clone.renderer.material.mainTexture=tenD;
			if(fifthDealerHandNumber==11)cardDealer5Clone.renderer.material.mainTexture=elevenD;
			if(fifthDealerHandNumber==12)cardDealer5Clone.renderer.material.mainTexture=twelveD;
			if(fifthDealerHandNumber==13)cardDealer5Clone.renderer.material.mainTexture=thirteenD;
		}
		
		
	
	
	}
}
