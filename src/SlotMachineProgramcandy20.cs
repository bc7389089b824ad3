/*
 * Runs a three-reel slot machine whose credits live in ScoreManipulator.score. OnGUI sets the bet
 * and payouts. The start key, or a click on the "spin" button, runs Luck, which charges the bet,
 * lets LateUpdate cycle icons on the running reels and stops them in order. Luck pays through
 * FreeGame when reels 1 and 2 match and also Jackpot when all three do. Each spin fills two energy
 * bars: energyBar2 at 100 starts Bonus, and energyBar at its maximum starts Levelup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SlotMachineProgramcandy20 : MonoBehaviour
{
	public int bonus_level;
	public int bet;
	public int winmeter2;
	public MeshRenderer currentRenderer;
	public bool isButtonSelected;
	public Texture2D onTexture;
	public Texture2D offTexture;
	public GameObject help;
	private GameObject help1;
	private bool onceHelp = false;
	public List<Texture2D> helpTxt;
	public Transform helpPos;
	private GameObject prepare;
	public GameObject feedbackPos;
	public List <GameObject>feedback;
	private int _selectedPrefabInd;
	private int _selectedAnimationInd;
	private int _objectsCount;
	private float _duration;
	private float _speed;

	/// <summary>
	/// The scene fills these; BindSettings and Launch read Animations at _selectedAnimationInd,
	/// which is never changed here and so stays 0, so at least one entry is needed.
	/// </summary>
	public Transform[] Models;
	public Assets.Plugins.Drop3DEffects.Scripts.Animator3D[] Animations;

	private SoundManager2 soundScript2;
	private SoundManager soundScript;
		
	public GUIStyle myGUIStyle2;
	public GUIStyle myGUIStyle;
	public GUISkin blueFont;
	public GUISkin blackFont;
	
	public int multiply;
	public int plusMul;
	public int howMuchIWillPlus3;
	public int howMuchIWillPlus2;
	public int howMuchIWillPlus4;
	public int howMuchIWillMinus;
	public Texture[] icons;
			
	public bool count;
	
	public float counting;
	/// <summary>
	/// The icon shown on every running reel this frame, recomputed in LateUpdate.
	/// </summary>
	int index = 0;
	
	public ScoreManipulator scoreScript;
	
	/// <summary>
	/// The materials of roll_1 to roll_3, taken in Start; a spin's result is read from the names of
	/// their textures.
	/// </summary>
	Material mat1, mat2, mat3;
	
	
	Transform r1;
	Transform r2;
	Transform r3;
	
	Transform speed1;
	Transform speed2;
	Transform speed3;
			
	Transform button1;
	Transform button2;
	Transform button3;
	
	bool stop;
	
	Transform nrBoard;
	Transform nr1;
	Transform nr2;
	Transform nr3;
	Transform nr4;
	
	/// <summary>
	/// True while a WinBoard pass is in progress, so Luck and Bonus don't start a second one.
	/// </summary>
	bool winBoardRuns;
	
	RaycastHit hit;
		
	public ButtonId buttonPressed;
		
	public EnergyBar energyBar;
	public EnergyBar energyBar2;
		
	Transform fLight;
	
	bool flashLightTurning;
	
	Transform arrowBoard;
	Transform backG;
	Color backRefCol;
	Color backMainCol;
	
	/// <summary>
	/// Keeps LateUpdate from starting BackColorBlend again while one is still running.
	/// </summary>
	bool colorCoroutine;
		
	public string resourcesFolderName = "Slot_Icons";
	
	public AudioClip Music;
	public AudioClip leverPullClip;
	public AudioClip buttonPress1Clip;
	public AudioClip buttonPress2Clip;
	public AudioClip rollStopClip;
	public AudioClip lose1Clip;
	public AudioClip lose2Clip;
	public AudioClip freeGameClip;
	public AudioClip winClip;
	public AudioClip resetMachineClip;
	public AudioClip spin;
	
	/// <summary>
	/// These are key names for Input.GetKeyDown; Start replaces the defaults with "space" and
	/// "mouse 3".
	/// </summary>
	public string startButton = "q";
	public string stopButton = "e";
	public float slotSpeed = 12f;
	public float minSpinSeconds = 1.5f;
	public float maxSpinSeconds = 4f;
	public bool useBackBlendColor = true;
	public Color secFadeColor = Color.magenta;
	public float colorBlendSpeed = 1;
		
	private Color back_Col1 = Color.white;
	private Color back_Col2 = Color.grey;
		
	/// <summary>
	/// running1 to running3 tell which reels still spin; machineRuns blocks bets, new spins and
	/// Bonus until a spin ends.
	/// </summary>
	private bool running1, running2, running3, machineRuns;
	
	private bool _jackPot = false;
	
	private bool spining = false;
		
	/// <summary>
	/// A copy taken when the class is first used; Update rewrites it from the display counter,
	/// while the credits themselves stay in ScoreManipulator.score.
	/// </summary>
	public static int score = ScoreManipulator.score;
		
	/// <summary>
	/// Adds to the static winmeter.winmeter2, which Update prints after "WIN: ".
	/// </summary>
	public void updatewinmeter2By(int deltaScore) {
		winmeter.winmeter2 += deltaScore;
	}
	
	

	
	
	/// <summary>
	/// All four helpers add their argument; MinusScore gets the negative howMuchIWillMinus, so BET
	/// 20 takes away 20 credits.
	/// </summary>
	public void MinusScore (int scoreToMinus)  {
		ScoreManipulator.score += scoreToMinus;
			
	}
	public void PlusScore2 (int scoreToPlus2) {
		ScoreManipulator.score += scoreToPlus2;
			
			
	}
	public void PlusScore3 (int scoreToPlus3) {
		ScoreManipulator.score += scoreToPlus3;
		
	}
	
	public void PlusScore4 (int scoreToPlus4) {
		ScoreManipulator.score += scoreToPlus4;
		
		}
	

	internal TextMesh scoreText;
	internal TextMesh scoreText2;
	internal TextMesh Bet;
	
	public GameObject Spintex;
	
	
	
	
	
		void Start ()
	{
		// The main bar's maximum and progress come from PreviewLabs.PlayerPrefs, defaulting to 200
		// and 0, so they carry over between sessions.
		energyBar.valueCurrent = 0;
		winmeter.winmeter2 = 0;
		
		energyBar.valueMax = (PreviewLabs.PlayerPrefs.GetInt("valueMax", 200));
		energyBar.valueCurrent = (PreviewLabs.PlayerPrefs.GetInt("valueCurrent", 0));
			PreviewLabs.PlayerPrefs.Flush();
		// An object named "Spintex" with a MeshRenderer must exist; Update swaps its texture
		// during a spin.
		currentRenderer = GameObject.Find ("Spintex").GetComponent<MeshRenderer> ();
				
			
		
		
		// Space starts a spin; "mouse 3" parks the stop key, so no reel can be stopped while the
		// machine is idle.
		stopButton = "mouse 3";
		startButton = "space";
		
		
		
		
		
		// These objects must exist, since Update writes their text without null checks.
		scoreText = GameObject.Find ("Score Text").GetComponent < TextMesh > ();
		scoreText2 = GameObject.Find ("Score Text2").GetComponent < TextMesh > ();
		Bet = GameObject.Find ("Bet").GetComponent < TextMesh > ();
		BindSettings ();
		soundScript = gameObject.GetComponent < SoundManager > ();
		soundScript2 = gameObject.GetComponent < SoundManager2 > ();
		soundScript.PlaySound (0, true, 0.5f);
		soundScript.StopSound();
		// Only direct children are visited, and each of these names must be present, since the
		// fields are used unchecked in LateUpdate and the coroutines.
		foreach(Transform go in transform)
		{
			if(go.name == "arrow_board")
			{
				arrowBoard = go;
			}
			if(go.name == "button_1")
			{
				button1 = go;
			}
			if(go.name == "button_2")
			{
				button2 = go;
			}
			if(go.name == "button_3")
			{
				button3 = go;
			}
			if(go.name == "flashLight")
			{
				fLight = go;
			}
			if(go.name == "nr_1")
			{
				nr1 = go;
			}
			if(go.name == "nr_2")
			{
				nr2 = go;
			}
			if(go.name == "nr_3")
			{
				nr3 = go;
			}
			if(go.name == "nr_4")
			{
				nr4 = go;
			}
			
			if(go.name == "nr_board")
			{
				nrBoard = go;
			}
			if(go.name == "roll_1")
			{
				r1 = go;
			}
			if(go.name == "roll_2")
			{
				r2 = go;
			}
			if(go.name == "roll_3")
			{
				r3 = go;
			}
			if(go.name == "slotM_back")
			{
				backG = go;
			}
			if(go.name == "speed_1")
			{
				speed1 = go;
			}
			if(go.name == "speed_2")
			{
				speed2 = go;
			}
			if(go.name == "speed_3")
			{
				speed3 = go;
			}
		}
		
		
		//Here we load the icons from the resources folder.
		//These icons will spin during the game.
		Object[] loadImages;
		// Every asset in Resources/Slot_Icons is cast to Texture; their order decides icons[0] to
		// icons[3], which Jackpot and Bonus test.
		loadImages = Resources.LoadAll(resourcesFolderName);
		icons = new Texture[loadImages.Length];
		
		for (int i=0; i<loadImages.Length; i++)
			{
					icons[i] = (Texture) loadImages[i];
			}
		
		mat1 = r1.renderer.material;
		mat2 = r2.renderer.material;
		mat3 = r3.renderer.material;
		
		index = 0;
		
		// The number board, the flash light and the speed indicators start off until a spin or a
		// win turns them on.
		nrBoard.gameObject.active = false;
		fLight.renderer.material.SetColor("_Color", Color.black);
		speed1.gameObject.active = false;
		speed2.gameObject.active = false;
		speed3.gameObject.active = false;
		
		
		
		
	}		
		
		
	/// <summary>
	/// Pushes the bound speed, duration and count into the chosen effect and runs it; BindSettings
	/// reads those values back in Start.
	/// </summary>
	void Launch()
	{
		var animator = Animations[_selectedAnimationInd];
		
		animator.ObjectPrefab = Models[_selectedPrefabInd];
		animator.StartSpeed = _speed;
		animator.Duration = _duration;
		animator.Count = _objectsCount;
		animator.Run();
	}
	
	void BindSettings()
	{
		var animator = Animations[_selectedAnimationInd];
		
		_speed = animator.StartSpeed;
		_duration = animator.Duration;
		_objectsCount = animator.Count;
	}
	
	
	
	
	
	void Update ()
	{
			
		// Spintex shows onTexture while isButtonSelected is set, which Luck does for the length of
		// a spin.
		if (currentRenderer != null) {
			if(isButtonSelected)
				currentRenderer.material.SetTexture("_MainTex", onTexture);
			else
				currentRenderer.material.SetTexture("_MainTex", offTexture);
		}
					
			// The middle mouse button starts a Bonus spin while the machine is idle.
			if(Input.GetMouseButtonDown(2) && !machineRuns)
			{
				StartCoroutine (Bonus());
			}
		
			// Once energyBar2 is exactly 100 it is zeroed in the same frame, so Bonus starts only
			// once.
			if(energyBar2.valueCurrent == 100)
			{
				energyBar2.valueCurrent = 0;
				StartCoroutine(Bonus());
			}
		
		// Only an exact match levels up; with valueMax 200, that means a frame where valueCurrent
		// is exactly 200. The bar is zeroed before Levelup so the next frame doesn't fire again.
		if(energyBar.valueCurrent == (energyBar.valueMax))
		{
				
			// At 20 or more, the save pins destroyBlock to 20, help text 4 shows and 2500 credits
			// are paid; Levelup then lifts destroyBlock to 25, which matches none of its steps.
			if (ScoreManipulator.destroyBlock >= 20)
				{
				
				energyBar.valueCurrent = 0;
				PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
				PreviewLabs.PlayerPrefs.Flush();
				help1 = Instantiate (help) as GameObject ;
				help1.transform.position = helpPos.position;
				help1.renderer.material.mainTexture = helpTxt [4];
				PreviewLabs.PlayerPrefs.SetInt("destroyer", ScoreManipulator.destroyBlock = 20);
				ScoreManipulator.score += 2500;
				PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
				PreviewLabs.PlayerPrefs.Flush();
				StartCoroutine (Levelup());
				}
				else
				{
				energyBar.valueCurrent = 0;
				// Saves the value Levelup is about to reach, e.g. 5 becomes 10 in both the save
				// and memory.
				PreviewLabs.PlayerPrefs.SetInt("destroyer", ScoreManipulator.destroyBlock + 5);
				StartCoroutine (Levelup());
				
				}
                                   
		}
				
				
				
			
					//Score System!
					if(count==true){
					
					// The shown credits climb 10 per frame toward the real total and snap to it
					// once reached or when the total falls; from 100 toward 135 the display shows
					// 110, 120, 130, 140, then 135.
					if(counting < ScoreManipulator.score){
				
							counting +=  10;
						score = Mathf.FloorToInt(counting);
						
					} else {
				counting = ScoreManipulator.score;
				score = Mathf.FloorToInt(counting);
				
				count = true;
						
					}
				
				scoreText.text = "WIN: " + winmeter.winmeter2;
				// The format groups thousands and prints zero as "0".
				scoreText2.text = "Credits: " + counting.ToString ("###,###,##0");
						
				 
				Bet.text = "Bet: " + bet.ToString ("###,###,##0");
		

					
					
				
				
						
					}
					//Score System End
					
	
			
		
		
		if(Input.GetMouseButtonDown(0))
			{
				// A left click is cast into the scene from the main camera; only hits on objects
				// with a ButtonId count.
				Ray ray = Camera.mainCamera.ScreenPointToRay(Input.mousePosition);
				if(Physics.Raycast(ray, out hit))
				{
					buttonPressed = hit.collider.gameObject.GetComponent<ButtonId>();
					if(buttonPressed != null)
					{
							if(buttonPressed.id == "spin")
							{
								soundScript.ResumeSound();
								// With startButton set to "mouse 0", LateUpdate's GetKeyDown sees
								// the same click later this frame, so one click on "spin" starts a
								// spin.
								startButton = "mouse 0";
							}
			if(buttonPressed.id == "ok")
			{
			// "ok" removes the help panel that the last level-up showed.
			Destroy(help1.gameObject);
			}
				}
		
				
			}
	
			}
	
		
		
		
	}
	
   void OnGUI()
   {		
   		GUILayout.BeginArea(new Rect(0,0,Screen.width, Screen.height));
		
        GUILayout.BeginHorizontal("box");
		    // Each button applies only while idle. The loss is the bet, two matching reels pay 2 ×
		    // bet and three pay 5 × bet: BET 20 gives -20, 40 and 100.
		    if (GUILayout.Button("BET 5", myGUIStyle) && !machineRuns)
			{	
				howMuchIWillMinus = -5;
				howMuchIWillPlus2 = 10;
				howMuchIWillPlus3 = 25;
				bet = 5;
				soundScript2.PlaySound (2, false, 0.5f);
				Assets.Plugins.Drop3DEffects.Scripts.Animator3D.Run("SingleDrop");
			}
			if (GUILayout.Button("BET 20", myGUIStyle) && !machineRuns)
			{	
				howMuchIWillMinus = -20;
				howMuchIWillPlus2 = 40;
				howMuchIWillPlus3 = 100;
				bet = 20;
				soundScript2.PlaySound (2, false, 0.5f);
				Assets.Plugins.Drop3DEffects.Scripts.Animator3D.Run("SingleDrop");
			}
			if (GUILayout.Button("BET 100", myGUIStyle) && !machineRuns)
			{	
				howMuchIWillMinus = -100;
				howMuchIWillPlus2 = 200;
				howMuchIWillPlus3 = 500;
				bet = 100;
				soundScript2.PlaySound (2, false, 0.5f);
				Assets.Plugins.Drop3DEffects.Scripts.Animator3D.Run("SingleDrop");
			}
			if (GUILayout.Button("BET 500", myGUIStyle) && !machineRuns)
			{	
				howMuchIWillMinus = -500;
				howMuchIWillPlus2 = 1000;
				howMuchIWillPlus3 = 2500;
				bet = 500;
				soundScript2.PlaySound (2, false, 0.5f);
				Assets.Plugins.Drop3DEffects.Scripts.Animator3D.Run("SingleDrop");
			}
        GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
   }
	
		void LateUpdate ()
	{
		
		// Nothing spins or blinks until at least one icon is loaded.
		if(icons.Length == 0)
		{
			return;
		}
		if(useBackBlendColor)
		{
			if(!colorCoroutine)
			{
				StartCoroutine(BackColorBlend());
			}
			// The background eases toward the colour BackColorBlend picked, faster for a higher
			// colorBlendSpeed.
			backMainCol = Color.Lerp(backMainCol, backRefCol, Time.deltaTime * colorBlendSpeed);
			backG.renderer.material.color = backMainCol;
		}		
		
		
		// A spin needs the start key, an idle machine and credits to cover the bet: with 15
		// credits and BET 20, 15 - 20 is below 0, so nothing happens.
		if(Input.GetKeyDown(startButton) && !machineRuns && ScoreManipulator.score + howMuchIWillMinus >= 0)
			{

				StartCoroutine(Luck ());
				animation.Play();
				audio.clip = leverPullClip;
				audio.Play();
			}

		else if(running3 == true)
			{		
					// slotSpeed rises by one each frame and the cast drops Time.deltaTime below 1,
					// so index steps one icon per frame; slotSpeed 12 with 5 icons shows icons[2].
					index =  (int)(Time.deltaTime + slotSpeed);
					index = index % icons.Length;
					mat3.mainTexture = icons[index];
					slotSpeed++; 
				
					// Each button blinks, hidden for 1 s of each period: 1.9 s for button 3, 1.7 s
					// for button 2 and 1.6 s for button 1.
					if((Time.time % (1.9f))<  1){
					button3.gameObject.active = false;
					}
					else{			
					button3.gameObject.active = true;
								}
					
			
					// Reels 1 and 2 are updated only inside reel 3's branch; reels stop in the
					// order 1, 2, 3, so reel 3 is always last to run.
					if(running2 == true)
					{
							if((Time.time % (1.7f))<  1)
							{
							button2.gameObject.active = false;
							}
							else{			
							 button2.gameObject.active = true;
								}
				
								// All running reels show the same icon; a stopped reel keeps the
								// icon it had on its last running frame.
								mat2.mainTexture = icons[index];
						
								if(running1 == true)
								{
										if((Time.time % (1.6f))<  1)
										{
										 button1.gameObject.active = false;
										}
										else{			
										 button1.gameObject.active = true;
												}
										mat1.mainTexture = icons[index];
						
								}
						
					}
				
					// Above 1000, slotSpeed drops back to 100.
					if(slotSpeed > 1000)
					{
							slotSpeed = 100;
					}
			
			}				
					
			
			
		if(flashLightTurning == true)
		{
				// The light spins at 600 degrees a second while a win is being shown.
				fLight.Rotate(Vector3.up * (600 * Time.deltaTime));
				
				
					if(_jackPot == true)
					{
						// During a jackpot, the number board shows 1 s of every 2, and all three
						// buttons blink together.
						if((Time.time % (2))< 1)
					{
							nrBoard.gameObject.active = true;
					}
					
					else{
									nrBoard.gameObject.active = false;
								}
							if((Time.time % (1.7f))<  1)
							{
							button1.gameObject.active = false;
							button2.gameObject.active = false;
							button3.gameObject.active = false;
							
							}
							else{			
							 button1.gameObject.active = true;
							 button2.gameObject.active = true;
							 button3.gameObject.active = true;
							
								}
				
				}
				
		}
		
		
			
			
		// The arrow board shows only while idle, 1 s of every 2, and is hidden throughout a spin.
		if((Time.time % (2))< 1 && !machineRuns)
		{		
				arrowBoard.gameObject.active = true;
		}
		
		else{
				arrowBoard.gameObject.active = false;
			}
		
			
			
			
			// The stop key ends the first reel still running and sets stop, so later waits in the
			// spin shrink to 0.4 s. Once reel 1 stops, stopButton becomes "mouse 0", so a left
			// click stops the next reel.
			if(Input.GetKeyDown(stopButton) && machineRuns)
			{
				if(running1 == true)
				{
					stop = true;
					running1 = false;
					speed1.gameObject.active = false;
					button1.gameObject.active = true;
					if(buttonPress1Clip != null)
					{
						audio.clip = buttonPress1Clip;
						audio.Play();
					}
				}
				else if(running2 == true)
				{
					stop = true;
					running2 = false;
					speed2.gameObject.active = false;
					button2.gameObject.active = true;
					if(buttonPress2Clip != null)
					{
						audio.clip = buttonPress2Clip;
						audio.Play();
					}
				}
				else if(running3 == true)
				{
					stop = true;
					running3 = false;
					speed3.gameObject.active = false;
					button3.gameObject.active = true;
					nrBoard.gameObject.active = false;
					audio.clip = buttonPress1Clip;
					audio.Play();
				}
			}
		
	}
	
		
	public IEnumerator Luck() 
		{
				
				// Both keys are parked on "mouse 3", so space and clicks can't start another spin
				// until this one ends.
				machineRuns = true;
				
				startButton = "mouse 3";
				stopButton = "mouse 3";
				
				winmeter.winmeter2 = 0;

				// The bet is taken and saved before any reel moves.
				MinusScore (howMuchIWillMinus);
				
				
				
				
				PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
					PreviewLabs.PlayerPrefs.Flush();
				
				if(isButtonSelected == false){
									
					isButtonSelected = true;
					
					}
				
				if(leverPullClip != null)
					{
						audio.clip = leverPullClip;
						audio.Play();
						audio.PlayOneShot(spin);
					}
			
				// WinBoard is started by name so that Jackpot can stop it with
				// StopCoroutine("WinBoard").
				if(winBoardRuns == false)
				{
					StartCoroutine("WinBoard");
				}
			
				running1 = true;
				
				running2 = true;
				
				running3 = true;
				
				speed1.gameObject.active = true;
				speed2.gameObject.active = true;
				speed3.gameObject.active = true;
				nrBoard.gameObject.active = true;
					
				// Each reel runs Random.Range(minSpinSeconds, maxSpinSeconds), 1.5 to 4 s by
				// default, or 0.4 s once the stop key has set stop.
				if(stop == false){
				yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
				} else {yield return new WaitForSeconds(0.4f);}
				stopButton = "mouse 0";
				speed1.gameObject.active = false;
				button1.gameObject.active = true;
				running1 = false;
				
				if(rollStopClip != null)
					{
						audio.clip = rollStopClip;
						audio.Play();
					}
				
				
				
				if(stop == false){
				yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
				} else {yield return new WaitForSeconds(0.4f);}
				speed2.gameObject.active = false;
				button2.gameObject.active = true;
				
				running2 = false;
				
				if(rollStopClip != null)
					{
						audio.clip = rollStopClip;
						audio.Play();
					}
				
				if(stop == false){
				yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
				} else {yield return new WaitForSeconds(0.4f);}
				// stop is cleared only after the last wait, so one press shortens every later wait
				// within the spin.
				stop = false;
				speed3.gameObject.active = false;
				button3.gameObject.active = true;
				
				running3 = false;
			
			
			
			// Each spin adds 1 to both bars; FreeGame and Jackpot add more.
			energyBar2.valueCurrent = energyBar2.valueCurrent + 1;
			energyBar.valueCurrent = energyBar.valueCurrent + 1;
				PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
				PreviewLabs.PlayerPrefs.Flush();
			if(rollStopClip != null)
					{
						audio.clip = rollStopClip;
						audio.Play();
					}
				
				
			
			// The result is judged by texture name: reels 1 and 2 equal start FreeGame, and all
			// three equal also start Jackpot; reels 2 and 3 matching alone pay nothing.
			if(mat1.mainTexture.name == mat2.mainTexture.name)
			{
					// StartCoroutine runs FreeGame up to its first yield at once, so it pays
					// before Jackpot sets _jackPot. A jackpot is therefore paid by both: with BET
					// 20, 40 then 60, 100 in all.
					StartCoroutine(FreeGame());
					if(mat2.mainTexture.name == mat3.mainTexture.name)
					{
							StartCoroutine(Jackpot());
				
					}
					
				
			
			}
			
			else 
			{
			soundScript.StopSound();
			StartCoroutine(NoLuck());
			}
			PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
					PreviewLabs.PlayerPrefs.Flush();
			
			
			isButtonSelected = false;
			nrBoard.gameObject.active = false;
			machineRuns = false;
			
			
			// The keys return to their idle names, so the next spin can start.
			stopButton = "mouse 3";
			startButton = "space";
			
			
			
				
		}
		
		
		/// <summary>
		/// Charges the bet as Luck does, but sets every reel to icons[3] as it stops, so the spin
		/// ends in FreeGame and in Jackpot with icons[3].
		/// </summary>
		public IEnumerator Bonus() 
		{
		winmeter.winmeter2 = 0;
			
		energyBar2.valueCurrent = 0;

			MinusScore (howMuchIWillMinus);
			
				PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
					PreviewLabs.PlayerPrefs.Flush();
					soundScript.ResumeSound();
					soundScript.PlaySound(1, false, 0.5f);
				machineRuns = true;
					
				
				if(leverPullClip != null)
					{
						audio.clip = leverPullClip;
						audio.Play();
						audio.PlayOneShot(spin);
					}
			
				if(winBoardRuns == false)
				{
					StartCoroutine("WinBoard");
				}
			
				running1 = true;
				
				running2 = true;
				
				running3 = true;
				
				speed1.gameObject.active = true;
				speed2.gameObject.active = true;
				speed3.gameObject.active = true;
				nrBoard.gameObject.active = true;
					
				if(stop == false){
				yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
				} else {yield return new WaitForSeconds(0.4f);}
				stopButton = "mouse 0";
				mat1.mainTexture = icons[3];
				speed1.gameObject.active = false;
				button1.gameObject.active = true;
				running1 = false;
				
				if(rollStopClip != null)
					{
						audio.clip = rollStopClip;
						audio.Play();
					}
				
				
				
				if(stop == false){
				yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
				} else {yield return new WaitForSeconds(0.4f);}
				speed2.gameObject.active = false;
				button2.gameObject.active = true;
				mat2.mainTexture = icons[3];
				
				running2 = false;
				
				if(rollStopClip != null)
					{
						audio.clip = rollStopClip;
						audio.Play();
					}
				
				if(stop == false){
				yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
				} else {yield return new WaitForSeconds(0.4f);}
				stop = false;
				speed3.gameObject.active = false;
				button3.gameObject.active = true;
				mat3.mainTexture = icons[3];
					
				running3 = false;
			
			updatewinmeter2By(howMuchIWillPlus3 + howMuchIWillPlus2);
			

			if(rollStopClip != null)
					{
						audio.clip = rollStopClip;
						audio.Play();
					}
				
				
			
			if(mat1.mainTexture.name == mat2.mainTexture.name)
			{
					StartCoroutine(FreeGame());
					if(mat2.mainTexture.name == mat3.mainTexture.name)
					{
							StartCoroutine(Jackpot());
				
					}
					
				
			
			}
			
			else 
			{
			StartCoroutine(NoLuck());
			}
			
					nrBoard.gameObject.active = false;
			PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
					PreviewLabs.PlayerPrefs.Flush();
			machineRuns = false;
			
			
			
			
		}
			
		
		
		/// <summary>
		/// Raises destroyBlock by 5. At 5, 10, 15 and 20 it shows help texts 0 to 3, sets valueMax
		/// to 500, 1500, 2000 and 2500, and pays 500, 1000, 1500 and 2000 credits.
		/// </summary>
		public IEnumerator Levelup() 
		{
		
		ScoreManipulator.destroyBlock += 5;
				
		 yield return new WaitForSeconds(0f);
		if(ScoreManipulator.destroyBlock == 5)
			{
				  
				help1 = Instantiate (help) as GameObject ;
				help1.transform.position = helpPos.position;
				help1.renderer.material.mainTexture = helpTxt [0];
					PreviewLabs.PlayerPrefs.SetInt("destroyer", ScoreManipulator.destroyBlock);
				energyBar.valueMax = 500;
				PreviewLabs.PlayerPrefs.SetInt("valueMax", energyBar.valueMax);
				PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
				
				ScoreManipulator.score += 500;
		PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
				PreviewLabs.PlayerPrefs.Flush();
                
			}
			
		
		
		
		     yield return new WaitForSeconds(0f);
		if(ScoreManipulator.destroyBlock == 10)
			{
				  
				help1 = Instantiate (help) as GameObject ;
				help1.transform.position = helpPos.position;
				help1.renderer.material.mainTexture = helpTxt [1];
					PreviewLabs.PlayerPrefs.SetInt("destroyer", ScoreManipulator.destroyBlock);
				energyBar.valueMax = 1500;
				PreviewLabs.PlayerPrefs.SetInt("valueMax", energyBar.valueMax);
					PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
				
				ScoreManipulator.score += 1000;
		PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
				PreviewLabs.PlayerPrefs.Flush();
			}
		if(ScoreManipulator.destroyBlock == 15)
			{
				
				help1 = Instantiate (help) as GameObject ;
				help1.transform.position = helpPos.position;
				help1.renderer.material.mainTexture = helpTxt [2];
					PreviewLabs.PlayerPrefs.SetInt("destroyer", ScoreManipulator.destroyBlock);
				energyBar.valueMax = 2000;
				PreviewLabs.PlayerPrefs.SetInt("valueMax", energyBar.valueMax);
					PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
				
				ScoreManipulator.score += 1500;
				PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
					PreviewLabs.PlayerPrefs.Flush();
			}
			
		if(ScoreManipulator.destroyBlock == 20)
			{
				help1 = Instantiate (help) as GameObject ;
				help1.transform.position = helpPos.position;
				help1.renderer.material.mainTexture = helpTxt [3];
					PreviewLabs.PlayerPrefs.SetInt("destroyer", ScoreManipulator.destroyBlock);
				energyBar.valueMax = 2500;
				PreviewLabs.PlayerPrefs.SetInt("valueMax", energyBar.valueMax);
				PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
				ScoreManipulator.score += 2000;
				PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
					PreviewLabs.PlayerPrefs.Flush();
			
			}
			
		
		}
		
		
		IEnumerator Jackpot() 
		{
		
		// On a jackpot spin, energyBar2 gains 5 here on top of FreeGame's 5 and the spin's 1, and
		// energyBar gains 20 on top of 10 and 1.
		energyBar2.valueCurrent = energyBar2.valueCurrent + 5;
		energyBar.valueCurrent = energyBar.valueCurrent + 20;
			soundScript.ResumeSound();
		 	soundScript2.PlaySound (0, false, 0.5f);
			_jackPot = true;
			
			// FreeGame already paid howMuchIWillPlus2, so this adds howMuchIWillPlus3 minus that,
			// bringing the credit gain to howMuchIWillPlus3; the meter is then set to
			// howMuchIWillPlus3.
			updatewinmeter2By(howMuchIWillPlus3 - howMuchIWillPlus2);
	     	
	     	Assets.Plugins.Drop3DEffects.Scripts.Animator3D.Run("PointDrop");
			flashLightTurning = true;
			
			fLight.renderer.material.SetColor("_Color", Color.white);
			
			// Stops the number board's chase so it can rest on the field for the winning icon.
			StopCoroutine("WinBoard");
			
			
			winBoardRuns = false;
			
			winmeter.winmeter2 = 0;
			updatewinmeter2By(howMuchIWillPlus3);
			PlusScore3 (howMuchIWillPlus3 - howMuchIWillPlus2);  
			PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
			PreviewLabs.PlayerPrefs.Flush();
			// The board marks the winning icon: icons[0] goes to nr_2, icons[1] to nr_4 and
			// icons[2] to nr_1.
			if(mat1.mainTexture == icons[0])
			{
				nrBoard.position = nr2.position;
			}
			
			if(mat1.mainTexture == icons[1])
			{
				nrBoard.position = nr4.position;
			}
			
			if(mat1.mainTexture == icons[2])
			{
				nrBoard.position = nr1.position;
			}		

		// icons[3] plays its effect, clears energyBar2 and, after 10.5 s, loads scene index
		// bonus_level; the candy scenes set this to 11, which is "wheel".
		if(mat1.mainTexture == icons[3])
			{
				soundScript2.PlaySound (1, false, 0.5f);
				Assets.Plugins.Drop3DEffects.Scripts.Animator3D.Run("PointDropBonus");
					energyBar2.valueCurrent = 0;
				yield return new WaitForSeconds(10.5f);
					Application.LoadLevel (bonus_level);
		
			}	
			// After 4.5 s the light goes dark and _jackPot clears, so WinBoard can run on later
			// spins.
			yield return new WaitForSeconds(4.5f);
			fLight.renderer.material.SetColor("_Color", Color.black);
			
			flashLightTurning = false;
				PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
					PreviewLabs.PlayerPrefs.Flush();
		_jackPot = false;
		}
		
		IEnumerator FreeGame() 
		{
			// Skipped while a jackpot is showing; on a jackpot spin, FreeGame runs first and pays
			// anyway, as traced in Luck.
			if(_jackPot == false)
			{
				energyBar2.valueCurrent = energyBar2.valueCurrent + 5;
				energyBar.valueCurrent = energyBar.valueCurrent + 10;
		    	Assets.Plugins.Drop3DEffects.Scripts.Animator3D.Run("FallingDown");
				
				
				soundScript2.PlaySound (0, false, 0.5f);
				flashLightTurning = true;
				
				fLight.renderer.material.SetColor("_Color", Color.white);
				
			
				
			if(freeGameClip != null)
			{
				audio.clip = freeGameClip;
				audio.Play();
						
			}
			updatewinmeter2By(howMuchIWillPlus2);
			PlusScore2 (howMuchIWillPlus2);
			PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
			PreviewLabs.PlayerPrefs.Flush();
			// The light stays on for 2.3 s.
			yield return new WaitForSeconds(2.3f);
			
			fLight.renderer.material.SetColor("_Color", Color.black);
			flashLightTurning = false;
			PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
				PreviewLabs.PlayerPrefs.Flush();
				 soundScript.StopSound();
			}
		}
		
		
		
		IEnumerator NoLuck() 
		{
			
				PreviewLabs.PlayerPrefs.SetInt("valueCurrent", energyBar.valueCurrent);
			PreviewLabs.PlayerPrefs.Flush();
		
			if(lose1Clip != null && lose2Clip != null)
			{
				// Picks a loss clip by whether the whole seconds of Time.time are even or odd: 4.3
				// gives lose1, 5.3 gives lose2.
				if((Time.time % (2))< 1)
				{
					audio.clip = lose1Clip;
				}
				else  
				{			
					audio.clip	= lose2Clip;
				}
			
				audio.Play();
			}
			
			yield return new WaitForSeconds(0.3f);
		
	
		}
	
		/// <summary>
		/// Aims the background at a random blend of white and secFadeColor, holds 1.5 to 2.5 s,
		/// then aims at white for another 1.5 to 2.5 s before LateUpdate may start it again.
		/// </summary>
		IEnumerator BackColorBlend()
		{
			colorCoroutine = true;
			back_Col2 = secFadeColor;
			backRefCol = Color.Lerp(back_Col1,back_Col2,Random.value);
			yield return new WaitForSeconds(Random.Range(1.5f,2.5f));
			back_Col2 = Color.white;
			backRefCol = Color.Lerp(back_Col1,back_Col2,Random.value);
			yield return new WaitForSeconds(Random.Range(1.5f,2.5f));
			colorCoroutine = false;
		}
				
	
		IEnumerator WinBoard()
	
		{
			// While a spin runs without a jackpot, the board steps through nr_4, nr_3, nr_2 and
			// nr_1, 0.3 s each, 1.2 s a pass.
			while(!_jackPot && machineRuns)
				{
					winBoardRuns = true;
					nrBoard.position = nr4.position;
					yield return new WaitForSeconds(0.3f);
					nrBoard.position = nr3.position;
					yield return new WaitForSeconds(0.3f);
					nrBoard.position = nr2.position;
					yield return new WaitForSeconds(0.3f);
					nrBoard.position = nr1.position;
					yield return new WaitForSeconds(0.3f);
					winBoardRuns = false;
				}
		}
		
}
