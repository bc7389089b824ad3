/*
 * Runs one round of blackjack each frame. It reads mouse clicks on chips and buttons to move money
 * into the bet, asks the card components on the BG object to deal, and starts the dealer's turn.
 * It then turns every dealt card's rank into points, lowers aces when a hand goes over 21, and
 * decides win, loss or push. A card counts as dealt when its clone object can be found by name,
 * and a deal is requested by setting a flag on that card's script. Money is read from PlayerPrefs
 * in Start, and onEndGame settles the bet, saves money and reloads the BJ scene, so each round
 * starts with fresh fields except money.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class computer_script : MonoBehaviour
{

	//TRUE OR FALSE BOOLEAN^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^
	bool Click; // this is for the Bet.cs script ( to check if is Clicked)
	bool StartDelaerCard; // Dealer start play (if Player stand -> dealer play)
	bool checkDelaerPoint; //for check the biggest point when Dealer start play
	/// <summary>
	/// Set once the player total has gone over 21 and one ace has been lowered from 11 to 1, or no
	/// ace was left to lower; the bust check later in Update clears it again if the total is back
	/// at 21 or under.
	/// </summary>
	bool CheckIflose;
	/// <summary>
	/// Dealer counterpart of CheckIflose; if the dealer total is still over 21 while it is set, the
	/// player wins.
	/// </summary>
	bool CheckIfTheDealerlose;
	/// <summary>
	/// Outcome flags read by onEndGame to settle the bet.
	/// </summary>
	public bool win;
	public bool lose;
	public bool stand; //first check if the player press the button stand
	public int money ; //moneys player
    public int bet ; //money that the player has on the field
	bool canReClickedStand ;// player can doesn't press stand after 2rd click
	/// <summary>
	/// Lets only the first of the onEndGame calls made across frames settle the round; nothing here
	/// sets it back to true, so each round gets a fresh one only through the scene reload.
	/// </summary>
	bool canCheck  = true;
	/// <summary>
	/// Push flag, set when both totals are equal at the end, so onEndGame returns the stake
	/// unchanged.
	/// </summary>
	public  bool nothing;
	/// <summary>
	/// Set once the player has doubled; it blocks a second double, Stand and further Bet clicks for
	/// the rest of the round.
	/// </summary>
	bool Double;
	/// <summary>
	/// Point values of the player's seven card slots, rebuilt every frame from the card scripts'
	/// hand numbers: 11 for an ace not yet lowered, 10 for ranks 10 to 13, otherwise the rank
	/// itself.
	/// </summary>
	int value1;
    int value2;
	int value3;
	int value4;
	int value5;
	int value6;
	int value7;
	/// <summary>
	/// Dealer counterparts of value1 to value7.
	/// </summary>
	int valueDealer1;
    int valueDealer2;
	int valueDealer3;
	int valueDealer4;
	int valueDealer5;
	int valueDealer6;
	int valueDealer7;
	/// <summary>
	/// Once true, the matching dealer ace is kept at 1 instead of 11 when the values are rebuilt
	/// each frame, so a lowered ace stays lowered.
	/// </summary>
	bool changeDealerValueAce1;
	bool changeDealerValueAce2;
	bool changeDealerValueAce3;
	bool changeDealerValueAce4;
	bool changeDealerValueAce5;
	bool changeDealerValueAce6;
	bool changeDealerValueAce7;
	/// <summary>
	/// Player counterparts of the dealer ace flags.
	/// </summary>
	bool changeValueAce1;
	bool changeValueAce2;
	bool changeValueAce3;
	bool changeValueAce4;
	bool changeValueAce5;
	bool changeValueAce6;
	bool changeValueAce7;
	/// <summary>
	/// Sums of the seven slot values, written after the value pass; the bust checks earlier in
	/// Update read the totals from the previous frame.
	/// </summary>
	public int totalPoint ;
	public int totalDelaerPoint;




	public virtual void  Start (){
		// Money carries over between rounds through PlayerPrefs, because onEndGame saves it before
		// reloading the scene.
		money = PlayerPrefs.GetInt("money");
		canReClickedStand = true;
	}
	

	public  virtual void  Update (){



            // A broke player gets a fresh 500 only when nothing is on the table, so a stake that
            // is still in play is not treated as lost.
            if(money <= 0 && bet == 0)
            {
				money  = 500 ;
            }
	

			// These lookups are repeated every frame, so the component references below always
			// match the current scene.
			GameObject point_player = GameObject.Find("GUIplayer");
			GameObject point_dealer = GameObject.Find("GUIdealer");
			GameObject BET = GameObject.Find("GUIbet");                        // this is all the variables need fo 
			GameObject MONEY = GameObject.Find("GUImoney");                    // my TEXT MESH 
			GUIplayer point_playerScript = (GUIplayer)point_player.GetComponent(typeof(GUIplayer));
			GUIdealer point_dealerScript = (GUIdealer)point_dealer.GetComponent(typeof(GUIdealer));
			GUImoney  MONEYplayerScript  = (GUImoney) MONEY.GetComponent(typeof(GUImoney));
			GUIbet  BETplayerScript        = (GUIbet)   BET. GetComponent(typeof(GUIbet));





                // All the card-dealing components sit on the BG object; Update never deals a card
                // itself, it only sets their request flags.
                GameObject BG = GameObject.Find ("BG");
				ScriptBJ scriptBJ = (ScriptBJ)BG.GetComponent(typeof(ScriptBJ));
				thirdCardScript thirdCardScript = (thirdCardScript)BG.GetComponent(typeof(thirdCardScript));
				firstDealerCard firstDealerCard = (firstDealerCard)BG.GetComponent(typeof(firstDealerCard));
				fourthCard fourthCard = (fourthCard)BG.GetComponent(typeof(fourthCard));
				fifthCard fifthCard = (fifthCard)BG.GetComponent(typeof(fifthCard));
				sixthCard sixthCard = (sixthCard)BG.GetComponent(typeof(sixthCard));
				seventhCard seventhCard = (seventhCard)BG.GetComponent(typeof(seventhCard));//all the Bg player variables
				thirdCardDealerScript thirdCardDealerScript = (thirdCardDealerScript)BG.GetComponent(typeof(thirdCardDealerScript));
				fourthDealerCardScript fourthDealerCardScript = (fourthDealerCardScript)BG.GetComponent(typeof(fourthDealerCardScript));
				fifthDealerCardScript fifthDealerCardScript = (fifthDealerCardScript)BG.GetComponent(typeof(fifthDealerCardScript));
				sixthDealerCardScript sixthDealerCardScript = (sixthDealerCardScript)BG.GetComponent(typeof(sixthDealerCardScript));
				seventhDealerCardScript seventhDealerCardScript = (seventhDealerCardScript)BG.GetComponent(typeof(seventhDealerCardScript));//all the Bg DEALER variables
				secondCardDealerScript secondCardDealerScript = (secondCardDealerScript)BG.GetComponent(typeof(secondCardDealerScript));


				// A slot counts as filled only once its clone exists. Null means the slot is still
				// empty, and the stage checks below look for the first empty slot.
				GameObject secondCardPlayer = GameObject.Find("secondCard(Clone)");//is the clone for the check function
				GameObject firstCarPlayer = GameObject.Find("firstCard(Clone)");
				GameObject firstCardDealer = GameObject.Find("firstCard DEaler(Clone)");// -->so the dealer can generate others card after
                GameObject secondCardDealer = GameObject.Find("secondCard DEaler(Clone)");
				GameObject thirdCardDealer = GameObject.Find("thirdCardDealer(Clone)");
				GameObject fourthCardDealer = GameObject.Find("fourthCardDealer(Clone)");
				GameObject fifthCardDealer = GameObject.Find("fifthCardDealer(Clone)");
				GameObject sixthCardDealer = GameObject.Find("sixthCardDealer(Clone)");
				GameObject seventhCardDealer = GameObject.Find("seventhCardDealer(Clone)");//--->
				GameObject thirdCardPlayer = GameObject.Find("thirdCard(Clone)");
				GameObject fourthCardPlayer = GameObject.Find("fourthCard(Clone)");
				GameObject fifthCardPlayer = GameObject.Find("fifthCard(Clone)");
				GameObject sixthCardPlayer = GameObject.Find("sixthCard(Clone)");
				GameObject seventhCardPlayer = GameObject.Find("seventhCard(Clone)");


				//   POINT TEXT SCRIPT-------------------------
				MONEYplayerScript.money = money;
				// Money, bet and both totals are pushed to the text meshes each frame; the totals
				// shown are the ones summed on the previous frame.
				BETplayerScript.bet 		= bet;

				point_dealerScript.pointD = totalDelaerPoint ; //this for the text mesh of the dealer ->s.Apply to the Gui-Point-Dealer object
				point_playerScript.pointP = totalPoint ; //this for the text mesh of the player ->s.Apply to the Gui-Point-Player object


				// On iPhone the click handling is skipped, so chips and buttons do nothing there;
				// the scoring below still runs on every platform.
				if(Application.platform == RuntimePlatform.IPhonePlayer)
				{

				} else {




				// True only on the frame the button is released, so one click acts once.
				Click = Input.GetButtonUp("Fire1");







				// Casts a ray from the camera through the mouse position; the name of the object
				// hit within 100 units decides which chip or button was pressed.
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;




				//------->IF the user click on the Object----->

					if(Physics.Raycast(ray, out hit,100) && Click ){




							//IF CLICK HIS BET
							if(hit.collider.gameObject.name == "50" && money - 50  >= 0  && !StartDelaerCard && firstCarPlayer == null  ){

										bet  += 25 ;
										money -= 25 ;


							}

							if(hit.collider.gameObject.name == "25" && money - 25  >= 0  && !StartDelaerCard && firstCarPlayer == null  ){

										bet  += 5 ;
										money -= 5 ;

							}

							// Chips are accepted only before the first player card exists and
							// before the dealer has started, and only while money covers the
							// amount named in the check.
							if(hit.collider.gameObject.name == "100" && money - 100  >= 0  && !StartDelaerCard && firstCarPlayer == null  ){
									
													bet  += 100 ;
													money -= 100 ;


							}

							// Doubling is allowed once, after the first player card is out. The
							// stage blocks below find the first empty player slot, double the
							// stake, deal that one card and hand play to the dealer.
							if( hit.collider.gameObject.name == "Double" && ! Double && firstCarPlayer != null){


												//if we are at the 2rd card
											    if( firstCardDealer !=null && thirdCardPlayer == null && bet <= money )
												{
													// The stake doubles and the added half comes out of
													// money. E.g. bet 50 and money 450 become bet 100
													// and money 400. The bet <= money check keeps money
													// at 0 or above.
													bet *= 2 ;
													money -= bet / 2 ;

													thirdCardScript.three = true ;
													Double = true ;
													StartDelaerCard = true;
													Click = false ;
												}

											//if we are at the 3rd card
											if( thirdCardPlayer != null && fourthCardPlayer == null && bet <= money )
											{
												// The card objects were found at the start of the
												// frame, so a flag raised in an earlier block cannot
												// make this stage match during the same frame.
												bet *= 2 ;
												money -= bet / 2 ;

												fourthCard.MakeThe4th = true ;
												Double = true ;
												StartDelaerCard = true;
												Click = false ;
											}

											//if we are at the 4th card
											if( fourthCardPlayer != null && fifthCardPlayer == null && bet <= money )
											{
												bet *= 2 ;
												money -= bet / 2 ;

												fifthCard.MakeThe5th = true ;
												Double = true ;
												StartDelaerCard = true;
												Click = false ;
											}


											//if we are at the 5th card
											if( fifthCardPlayer != null && sixthCardPlayer == null && bet <= money )
											{
												bet *= 2 ;
												money -= bet / 2 ;

												sixthCard.MakeThe6th = true ;
												Double = true ;
												StartDelaerCard = true;
												Click = false ;
											}

											//if we are at the 6th card
											if( sixthCardPlayer != null && seventhCardPlayer == null && bet <= money )
											{
												bet *= 2 ;
												money -= bet / 2 ;

												Double = true ;
												seventhCard.MakeThe7th = true ;
												StartDelaerCard = true;
												Click = false ;
											}



							}




								//IF CLICK SATND

							if( hit.collider.gameObject.name == "Stand" &&  !Double && firstCarPlayer != null && totalPoint <= 21 && canReClickedStand){


												// Stand needs a dealt hand of 21 or under. It starts
												// the dealer turn, and the dealer block clears stand
												// and canReClickedStand once it asks for the second
												// dealer card.
												stand = true ; 
												StartDelaerCard = true ;


							}



							//IF the Player click on BET
							if( hit.collider.gameObject.name == "Bet" &&  !Double && StartDelaerCard != true  && bet > 0 && ! lose && ! win){
									
									// The first Bet click starts the deal; later clicks act as
									// hits, each dealing into the next empty player slot.
									if(firstCarPlayer == null){

										scriptBJ.isClickedBet = true;
										firstDealerCard.MakeThe1st = true ;// this mean that the firstCard Player->is coming
													
									}
											//if we are at the 2rd card
											if( firstCardDealer != null && thirdCardPlayer == null  )
											{
												
												// Clearing Click does not stop the later stage
												// checks in this frame. The card objects were looked
												// up before any flag was set, so a stage opened here
												// cannot match until the next frame.
												thirdCardScript.three = true;
												Click = false ;
											}

											//if we are at the 3rd card
											if( thirdCardPlayer != null && fourthCardPlayer == null )
											{

												fourthCard.MakeThe4th = true ;
												Click = false ;
											}

											//if we are at the 4th card
											if( fourthCardPlayer != null && fifthCardPlayer == null )
											{

												fifthCard.MakeThe5th = true ;
												Click = false ;
											}


											//if we are at the 5th card
											if( fifthCardPlayer != null && sixthCardPlayer == null )
											{


												sixthCard.MakeThe6th = true ;
												Click = false ;
											}

											//if we are at the 6th card
											if( sixthCardPlayer != null && seventhCardPlayer == null )
											{


												seventhCard.MakeThe7th = true ;
												Click = false ;
											}




							}



			}
}

//                          Update 
//----------------------------------------------------------------------------------
//----------------------------------------------------------------------------------


				int seventhDealerHandNumber = seventhDealerCardScript.seventhDealerHandNumber;
				// Raw ranks read from each card script. In the mapping below, 1 is scored as an
				// ace and 10 to 13 are scored as 10.
				int sixthDealerHandNumber = sixthDealerCardScript.sixthDealerHandNumber;
				int fifthDealerHandNumber = fifthDealerCardScript.fifthDealerHandNumber;
				int fourthDealerHandNumber = fourthDealerCardScript.fourthDealerHandNumber;
				int thirdDealerHandNumber = thirdCardDealerScript.thirdDealerHandNumber;
				int secondDealerHandNumber = secondCardDealerScript.secondDealerHandNumber;
				int firstDealerHandNumber = firstDealerCard.firstDealerHandNumber;
				int playerHandNumber = scriptBJ.playerHandNumber;
				int secondplayerHandNumber = scriptBJ.secondplayerHandNumber;
				int thirdPlayerHandNumber = thirdCardScript.thirdPlayerHandNumber;
				int fourthPlayerHandNumber = fourthCard.fourthPlayerHandNumber;
				int fifthPlayerHandNumber = fifthCard.fifthPlayerHandNumber;
				int sixthPlayerHandNumber = sixthCard.sixthPlayerHandNumber;
				int seventhPlayerHandNumber = seventhCard.seventhPlayerHandNumber;


				//------Those are all the How much is worth the first card the player has it
				//------If it is an Ace can be worth 11/1


				if(seventhDealerHandNumber == 1 && !changeDealerValueAce7 ){ valueDealer7 = 11 ;

				}else if(seventhDealerHandNumber == 10 || seventhDealerHandNumber == 11 ||seventhDealerHandNumber == 12 || seventhDealerHandNumber == 13){ valueDealer7 = 10 ;

				}else{valueDealer7 = seventhDealerHandNumber;}



				// E.g. a rank of 12 scores 10, a rank of 7 scores 7, and a rank of 1 scores 11
				// until changeDealerValueAce6 is set.
				if(sixthDealerHandNumber == 1 && !changeDealerValueAce6){valueDealer6 = 11 ;

				}else if(sixthDealerHandNumber == 10 || sixthDealerHandNumber == 11 ||sixthDealerHandNumber == 12 || sixthDealerHandNumber == 13){valueDealer6 = 10 ;

				}else{valueDealer6 = sixthDealerHandNumber ;}



				if(fifthDealerHandNumber == 1 && !changeDealerValueAce5){valueDealer5 = 11 ;

				}else if(fifthDealerHandNumber == 10 || fifthDealerHandNumber == 11 ||fifthDealerHandNumber == 12 || fifthDealerHandNumber == 13){valueDealer5 = 10 ;

				}else{valueDealer5 = fifthDealerHandNumber ;}


				if(fourthDealerHandNumber == 1 && !changeDealerValueAce4){valueDealer4 = 11 ;

				}else if(fourthDealerHandNumber == 10 || fourthDealerHandNumber == 11 ||fourthDealerHandNumber == 12 || fourthDealerHandNumber == 13){valueDealer4 = 10 ;

				}else{valueDealer4 = fourthDealerHandNumber;}



				if(thirdDealerHandNumber == 1 && !changeDealerValueAce3){valueDealer3 = 11;

				}else if(thirdDealerHandNumber == 10 || thirdDealerHandNumber == 11 ||thirdDealerHandNumber == 12 || thirdDealerHandNumber == 13){valueDealer3 = 10 ;

				}else{valueDealer3 = thirdDealerHandNumber;}



				if(secondDealerHandNumber == 1 && !changeDealerValueAce2 ){valueDealer2 = 11 ;

				}else if(secondDealerHandNumber == 10 || secondDealerHandNumber == 11 ||secondDealerHandNumber == 12 || secondDealerHandNumber == 13){valueDealer2 = 10;

				}else{valueDealer2 = secondDealerHandNumber;}



				if(firstDealerHandNumber == 1 && !changeDealerValueAce1 ){valueDealer1 = 11 ;

				}else if(firstDealerHandNumber == 10 || firstDealerHandNumber == 11 ||firstDealerHandNumber == 12 || firstDealerHandNumber == 13){valueDealer1 = 10 ;

				}else{valueDealer1 = firstDealerHandNumber;}





			// The player slots use the same mapping. The ace flags are checked here so that an ace
			// lowered on an earlier frame is not raised back to 11.
			if(playerHandNumber == 1 && !changeValueAce1){value1 = 11 ;

			}else if(playerHandNumber == 10 || playerHandNumber == 11 ||playerHandNumber == 12 || playerHandNumber == 13){value1 = 10 ;

			}else{value1 = playerHandNumber;}


			if(secondplayerHandNumber == 1 && !changeValueAce2){value2 = 11 ;

			}else if(secondplayerHandNumber == 10 || secondplayerHandNumber == 11 ||secondplayerHandNumber == 12 || secondplayerHandNumber == 13){value2 = 10 ;

			}else{value2 = secondplayerHandNumber;}



			if(thirdPlayerHandNumber == 1 && !changeValueAce3){value3 = 11;

			}else if(thirdPlayerHandNumber == 10 || thirdPlayerHandNumber == 11 ||thirdPlayerHandNumber == 12 || thirdPlayerHandNumber == 13){value3 = 10 ;

			}else{value3 = thirdPlayerHandNumber;}



			if(fourthPlayerHandNumber == 1 && !changeValueAce4){value4 = 11 ;

			}else if(fourthPlayerHandNumber == 10 || fourthPlayerHandNumber == 11 ||fourthPlayerHandNumber == 12 || fourthPlayerHandNumber == 13){value4 = 10 ;

			}else{value4 = fourthPlayerHandNumber;}


			if(fifthPlayerHandNumber == 1 && !changeValueAce5){value5 = 11 ;

			}else if(fifthPlayerHandNumber == 10 || fifthPlayerHandNumber == 11 ||fifthPlayerHandNumber == 12 || fifthPlayerHandNumber == 13){value5 = 10 ;

			}else{value5 = fifthPlayerHandNumber;}



			if(sixthPlayerHandNumber == 1 && !changeValueAce6){value6 = 11 ;

			}else if(sixthPlayerHandNumber == 10 || sixthPlayerHandNumber == 11 ||sixthPlayerHandNumber == 12 || sixthPlayerHandNumber == 13){value6 = 10 ;

			}else{value6 = sixthPlayerHandNumber;}



			if(seventhPlayerHandNumber == 1 && !changeValueAce7){value7 = 11 ;

			}else if(seventhPlayerHandNumber == 10 || seventhPlayerHandNumber == 11 ||seventhPlayerHandNumber == 12 || seventhPlayerHandNumber == 13){value7 = 10 ;

			}else{value7 = seventhPlayerHandNumber;}





                   //---------This are conditions for if the total of the numbers are > 21 ---


			if(totalDelaerPoint > 21 && !CheckIfTheDealerlose){

							// When the dealer total is over 21, only the first ace still at 11 is
							// lowered on this frame, and its flag keeps it lowered.
							// CheckIfTheDealerlose is set in every branch so the dealer bust check
							// below can decide.
							if(valueDealer1 == 11){valueDealer1 = 1 ; changeDealerValueAce1 = true ; CheckIfTheDealerlose = true;}
							else if(valueDealer2 == 11){valueDealer2 = 1 ; changeDealerValueAce2 = true ; CheckIfTheDealerlose = true;}
							else if(valueDealer3 == 11){valueDealer3 = 1 ; changeDealerValueAce3 = true ; CheckIfTheDealerlose = true;}
							else if(valueDealer4 == 11){valueDealer4 = 1 ; changeDealerValueAce4 = true ; CheckIfTheDealerlose = true;}
							else if(valueDealer5 == 11){valueDealer5 = 1 ; changeDealerValueAce5 = true ; CheckIfTheDealerlose = true;}
							else if(valueDealer6 == 11){valueDealer6 = 1 ; changeDealerValueAce6 = true ; CheckIfTheDealerlose = true;}
							else if(valueDealer7 == 11){valueDealer7 = 1 ; changeDealerValueAce7 = true ; CheckIfTheDealerlose = true;}
							else{CheckIfTheDealerlose = true;}




			}


			// Uses the previous frame's total. E.g. ace, 9 and 5 make 25, so value1 becomes 1 and
			// the sum below is 15; the bust check then finds 15, clears CheckIflose and play goes
			// on. With no ace at 11 the total stays over 21.
			if(totalPoint > 21 && !CheckIflose){
							if(value1 == 11){ changeValueAce1 = true ; value1 = 1 ; CheckIflose = true ;}
							else if(value2 == 11){value2 = 1 ; changeValueAce2 = true ; CheckIflose = true;}
							else if(value3 == 11){value3 = 1 ; changeValueAce3 = true ; CheckIflose = true;}
							else if(value4 == 11){value4 = 1 ; changeValueAce4 = true ; CheckIflose = true;}
							else if(value5 == 11){value5 = 1 ; changeValueAce5 = true ; CheckIflose = true;}
							else if(value6 == 11){value6 = 1 ; changeValueAce6 = true ; CheckIflose = true;}
							else if(value7 == 11){value7 = 1 ; changeValueAce7 = true ; CheckIflose = true;}
							else {CheckIflose = true;}
			}


//---------------------------------------------------------- 


	


        totalPoint =  value1 + value2 + value3 + value4 + value5 + value6 + value7; //<---total numbers of the points of the player cards.
        // Both sums are taken after the ace pass, so an ace lowered on this frame already counts
        // as 1.
        totalDelaerPoint  =  valueDealer1 + valueDealer2 + valueDealer3 + valueDealer4 + valueDealer5 + valueDealer6 + valueDealer7 ;//<--total numbers of the points of the dealer cards.




			//-------- Check if the player is loose or not
				if  (CheckIflose)
					 {
							// A total still over 21 after the ace pass is a bust. Otherwise the
							// flag is cleared, so a later bust can lower another ace.
							if(totalPoint > 21)

							{

								// Requests the dealer's second card if it has not been dealt yet,
								// before the round ends.
								if(secondCardDealer == null)
								{
									secondCardDealerScript.makeThe2rd = true ;

									
								}
								
								CheckIflose = false;
								Debug.Log("lose");
								lose = true;
								// This line can run on several frames in a row; canCheck lets only
								// the first onEndGame call settle the round.
								StartCoroutine( onEndGame());//<--PUT 1 OR 2 SECONDS BEFORE START NEW GAME
							

							}else{CheckIflose = false;} //else do nothing


			}

//-------------------------------------------------------------------------




				//if the Dealer START PLAY
				if(StartDelaerCard && totalPoint <= 21 && totalDelaerPoint <= 16)
				{
							// The dealer draws while at 16 or under, the player has not bust, and
							// either the player is level or ahead or Stand was pressed. Once stand
							// is cleared, the dealer keeps drawing only while the player total is
							// at or above the dealer's.
							if(totalPoint >= totalDelaerPoint || stand)
							 {



											// Each block below asks for the first empty dealer
											// slot. A slot's flag is raised again on later frames
											// until its clone appears.
											if(secondCardDealer == null )
											{
											stand = false ;
											canReClickedStand = false ;

												secondCardDealerScript.makeThe2rd = true ;
												



											}
											//2rd card
											if(secondCardDealer != null && thirdCardDealer == null )
											{


												thirdCardDealerScript.makeThe3rd = true;
											
											}

											//3rd card
											if(thirdCardDealer != null && fourthCardDealer == null )
											{

												fourthDealerCardScript.MakeThe4th = true ;
											
											}

											//4th card
											if(fourthCardDealer != null && fifthCardDealer == null)
											{


												fifthDealerCardScript.MakeThe5th = true ;
											
											}


											//5th card
											if(fifthCardDealer != null && sixthCardDealer == null )
											{



												sixthDealerCardScript.MakeThe6th = true ;
											
											}

											//6th card
											if(sixthCardDealer != null && seventhCardDealer == null)
											{



												seventhDealerCardScript.MakeThe7th = true ;
											
											}else{ //7th card

												checkDelaerPoint = true ;
											}






							}
				}




					//Check if the Dealer is lose
					if( CheckIfTheDealerlose &&  totalDelaerPoint > 21 )
								   {

										// A dealer total still over 21 after the ace pass wins for
										// the player. Otherwise the flag is cleared so another
										// dealer ace can be lowered later.
										Debug.Log("Dealer ha sballato");

  							            win = true;
						  				StartCoroutine(	onEndGame());
									   }else{
	  								        CheckIfTheDealerlose = false;
											  }




//------------------------------------------------------------------------------------------------
	


		//OTHER CONDITIONS


				if(totalDelaerPoint >= 17	|| totalPoint < totalDelaerPoint )
				{



								// The final comparison runs only after checkDelaerPoint has been
								// set in the dealer block, and only when the dealer has reached 17
								// or is already ahead.
								if(checkDelaerPoint)
				 				{
									// E.g. dealer 19 against player 18 sets lose. A bust on either
									// side is left to the bust checks above.
									if(totalDelaerPoint > totalPoint  && totalDelaerPoint != totalPoint && totalDelaerPoint <= 21   && totalPoint <= 21 ){
										Debug.Log("Il dealer Vince per Numero piu alto");
										lose = true;
										StartCoroutine(onEndGame());
									}

									if(	totalDelaerPoint < totalPoint &&  totalDelaerPoint != totalPoint  &&  totalDelaerPoint <= 21   && totalPoint <= 21){
										Debug.Log("Il dealer Perde per Numero piu basso");
										win = true;
										StartCoroutine(onEndGame());
									}


									// Equal totals of 21 or under are a push.
									if( totalDelaerPoint == totalPoint  && totalPoint <= 21){
										Debug.Log("parita");
										nothing = true;
										StartCoroutine(onEndGame());
									}
								}




				}




}//<--------UPDATE


	//if we lose give the money
	public virtual IEnumerator onEndGame ()
	{

		// Only the first call gets past this guard; later calls end at once.
		if(!canCheck) yield break; canCheck = false;
		// The two-second wait lets the final cards and totals show before the scene reloads.
		yield return new WaitForSeconds (2);
		// The stake was already taken from money when it was placed, so a loss adds nothing back:
		// bet is zeroed and money is saved as it is.
		if(lose){bet = 0; money =bet + money; PlayerPrefs.SetInt("money", money); Application.LoadLevel("BJ");}
		// A win pays double the stake. E.g. bet 100 with money 400 saves 600.
		if(win){bet *= 2; money = bet + money; PlayerPrefs.SetInt("money", money); Application.LoadLevel("BJ");}
		// A push returns the stake, so money goes back to what it was before the bet.
		if(nothing){money = bet + money; PlayerPrefs.SetInt("money", money); Application.LoadLevel("BJ");}
				

		}
}
