/*
 * Runs a three-reel slot machine on one GameObject. OnGUI bet buttons set the stake and payouts,
 * and a start key or the spin button launches the Luck coroutine. LateUpdate cycles reel textures
 * while each reel's running flag is set. Luck stops the reels left to right after random delays,
 * or sooner when the stop key cuts them short, then compares the final texture names: a pair of
 * the first two starts FreeGame and all three also start Jackpot. Each spin fills energyBar2, and
 * at 100 Update launches Bonus, which forces icons[3] on every reel. Credits live in
 * ScoreManipulator.score and are written to PlayerPrefs after every change, while
 * winmeter.winmeter2 holds the win shown on screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PreviewLabs;
using Assets.Plugins.Drop3DEffects.Scripts;
using PlayerPrefs = PreviewLabs.PlayerPrefs;


/// <summary>
/// State is shared through flags read by Update, LateUpdate and the coroutines. running1..3 say
/// which reels still change texture, machineRuns blocks a new spin and enables the stop key, and
/// startButton/stopButton are Input key names that are re-bound as a spin progresses.
/// </summary>
public class SlotMachineProgramcandy20sa : MonoBehaviour
{
	/// <summary>
	/// Scene index loaded by Jackpot when the three reels show icons[3].
	/// </summary>
	public int bonus_level;

	public int bet;

	// Resources folder to game icons.
	public string resourcesFolderName = "Slot_Icons";
	
	public string startButton = "q";
	public string stopButton = "e";
	// Icons rotating speed.
	public float slotSpeed = 12.0f;
	// Min count of spin seconds
	public float minSpinSeconds = 1.5f;
	// Maximum count of spin seconds
	public float maxSpinSeconds = 4.0f;
	// Using of back color blend effect
	public bool useBackBlendColor = true;
	// Secondary color of the back blend effect
	public Color secFadeColor = Color.magenta;
	// Speed smooth for backColorBlend function
	public float colorBlendSpeed = 1.0f;

	public MeshRenderer currentRenderer;
	public bool isButtonSelected = false;
	public Texture2D onTexture;
	public Texture2D offTexture;

	public int winmeter2;
 	/// <summary>
 	/// Copied once from ScoreManipulator.score when the class loads; Update then overwrites it with
 	/// the floor of the animated counter.
 	/// </summary>
 	public static int score = ScoreManipulator.score;

	/// <summary>
	/// Adds to the static winmeter.winmeter2 shown as WIN, not to the instance field winmeter2
	/// above.
	/// </summary>
	public void updatewinmeter2By(int deltaScore){
		winmeter.winmeter2 = winmeter.winmeter2 + deltaScore;
	}
	/// <summary>
	/// Adds its argument; callers pass howMuchIWillMinus, which the bet buttons set negative, so a
	/// BET 20 spin adds -20. The PlusScore methods do the same addition, with PlusScore2 used for
	/// pair wins and PlusScore3 for the jackpot difference.
	/// </summary>
	public void MinusScore(int scoreToMinus){
		ScoreManipulator.score = ScoreManipulator.score + scoreToMinus;
	}
	public void PlusScore2(int scoreToPlus2){
		ScoreManipulator.score = ScoreManipulator.score + scoreToPlus2;
	}
	public void PlusScore3(int scoreToPlus3){
		ScoreManipulator.score = ScoreManipulator.score + scoreToPlus3;
	}
	public void PlusScore4(int scoreToPlus4){
		ScoreManipulator.score = ScoreManipulator.score + scoreToPlus4;
	}

	public GameObject help;
	private GameObject help1;
	private bool onceHelp = false;
	public List<Texture2D> helpTxt;
	public Transform helpPos;
	private GameObject prepare;
	public GameObject feedbackPos;
	public List<GameObject> feedback;

	#region inspector fields

	/// <summary>
	/// Indices into Animations and Models chosen in the inspector; _speed, _duration and
	/// _objectsCount are overwritten from the animator in BindSettings and pushed back in Launch.
	/// </summary>
	[SerializeField] 
	private int _selectedPrefabInd;
	
	[SerializeField] 
	private int _selectedAnimationInd;

	[SerializeField] 
	private int _objectsCount;

	[SerializeField] 
	private float _duration;
	
	[SerializeField] 
	private float _speed;
	
	#endregion

	public Transform[] Models;

	public Animator3D[] Animations;

	private SoundManager2 soundScript2;
	private SoundManager soundScript;
	public GUIStyle myGUIStyle2;
	public GUIStyle myGUIStyle;
	public GUISkin blueFont;
	public GUISkin blackFont;
	public int multiply = 0;
	public int plusMul = 0;
	/// <summary>
	/// Payout table set by the OnGUI bet buttons: howMuchIWillMinus is the negative stake,
	/// howMuchIWillPlus2 a pair win (2x) and howMuchIWillPlus3 a three-of-a-kind win (5x). All
	/// start at 0, so a spin before any bet is chosen costs and pays nothing.
	/// </summary>
	public int howMuchIWillPlus3;
	public int howMuchIWillPlus2;
	public int howMuchIWillPlus4;
	public int howMuchIWillMinus;
	/// <summary>
	/// Filled in Start from the Resources folder. LateUpdate does nothing while it is empty, and
	/// Bonus and Jackpot read icons[0] to icons[3], so the folder needs at least four textures.
	/// </summary>
	public Texture[] 				icons;
	
	public bool count;
	public float counting;
	private int 					index;
	public ScoreManipulator scoreScript;
	private Material 				mat1, 
									mat2, 
									mat3;

	private Transform 				r1, 
									r2, 
									r3;

	private Transform 				speed1, 
									speed2, 
									speed3;

	private Transform 				button1, 
									button2, 
									button3;
	/// <summary>
	/// Set when the player stops a reel by hand; Luck and Bonus then wait only 0.4 s for each later
	/// reel, and clear it when the third reel stops.
	/// </summary>
	private bool 					stop;

	private Transform 				nrBoard, 
									nr1, 
									nr2, 
									nr3, 
									nr4;

	/// <summary>
	/// True while a WinBoard pass is active, so Luck and Bonus start a second one only after the
	/// last has finished.
	/// </summary>
	private bool 					winBoardRuns;

	private RaycastHit 				hit;
	public ButtonId 				buttonPressed;

	public EnergyBar energyBar2;

	private Transform 				fLight;
	private bool 					flashLightTurning;

	private Transform 				arrowBoard;

	private Transform 				backG;
	private Color 					backRefCol,
									backMainCol;
	private bool 					colorCoroutine;

	
	private Color 					back_Col1 = Color.white,
									back_Col2 = Color.grey;

	public AudioClip 				Music,
									leverPullClip,
									buttonPress1Clip,
									buttonPress2Clip,
									rollStopClip,
									lose1Clip,
									lose2Clip,
									freeGameClip,
									winClip,
									resetMachineClip;

 	public AudioClip spin;


	/// <summary>
	/// _jackPot keeps FreeGame from paying while a jackpot is being shown, and makes LateUpdate
	/// flash the number board and reel buttons.
	/// </summary>
	private bool 					running1, 
									running2, 
									running3,
									machineRuns,
									_jackPot,
									spining;

	internal TextMesh scoreText;
	internal TextMesh scoreText2;
	internal TextMesh Bet;
	public GameObject Spintex;
	
	
	/// <summary>
	/// Resets the win meter and finds the text meshes and the Spintex renderer by global object
	/// name. It then binds the named direct children of this object, so every later use of r1,
	/// nrBoard, speed1 and the rest needs a child with that exact name.
	/// </summary>
	void Start()
	{
		winmeter.winmeter2 = 0;
		PlayerPrefs.Flush();

		currentRenderer = GameObject.Find("Spintex").GetComponent<MeshRenderer>();

		// Initial key bindings: space spins, and stop stays on mouse 3 until Luck re-binds it
		// after the first reel stops.
		stopButton = "mouse 3"; startButton = "space";
		scoreText = GameObject.Find("Score Text").GetComponent<TextMesh>();
		scoreText2 = GameObject.Find("Score Text2").GetComponent<TextMesh>();
		Bet = GameObject.Find("Bet").GetComponent<TextMesh>();		

		BindSettings();
		soundScript = gameObject.GetComponent<SoundManager>();
		soundScript2 = gameObject.GetComponent<SoundManager2>();
		soundScript.PlaySound(0, true, 0.5f);
		soundScript.StopSound();
		foreach (Transform go in transform)
		{
			if (go.name == "arrow_board")
				arrowBoard = go;
			
			if (go.name == "button_1")
				button1 = go;
			if (go.name == "button_2")
				button2 = go;
			if (go.name == "button_3")
				button3 = go;
			if (go.name == "flashLight")
				fLight = go;
			if (go.name == "nr_1")
				nr1 = go;
			if (go.name == "nr_2")
				nr2 = go;
			if (go.name == "nr_3")
				nr3 = go;
			if (go.name == "nr_4")
				nr4 = go;
			if (go.name == "nr_board")
				nrBoard = go;
			if (go.name == "roll_1")
				r1 = go;
			if (go.name == "roll_2")
				r2 = go;
			if (go.name == "roll_3")
				r3 = go;
			if (go.name == "slotM_back")
				backG = go;
			if (go.name == "speed_1")
				speed1 = go;
			if (go.name == "speed_2")
				speed2 = go;
			if (go.name == "speed_3")
				speed3 = go;
		}

		UnityEngine.Object[] loadImages;
		// Every asset in the folder is cast to Texture, so a non-texture asset there throws here;
		// icon order is the order LoadAll returns.
		loadImages = Resources.LoadAll(resourcesFolderName);
		icons = new Texture[loadImages.Length];
		for (int i = 0; i < loadImages.Length; i++)
		{
			icons[i] = (Texture)loadImages[i];
		}
		
		// Each reel shows one texture on its own material, and the spin outcome is read back later
		// from these materials' mainTexture names.
		mat1 = r1.renderer.material;
		mat2 = r2.renderer.material;
		mat3 = r3.renderer.material;
		index = 0;

		nrBoard.gameObject.active = false;
		fLight.renderer.material.SetColor("_Color", Color.black);
		
		speed1.gameObject.active = false;
		speed2.gameObject.active = false;
		speed3.gameObject.active = false;
	}

	/// <summary>
	/// Pushes the inspector values onto the selected Animator3D and runs it. BindSettings does the
	/// reverse, so calling it first keeps the animator's own values.
	/// </summary>
	private void Launch()
	{
		Animator3D animator = Animations[_selectedAnimationInd];
		animator.ObjectPrefab = Models[_selectedPrefabInd];
		animator.StartSpeed = _speed;
		animator.Duration = _duration;
		animator.Count = _objectsCount;
		
		animator.Run();
	}
	
	private void BindSettings()
	{
		Animator3D animator = Animations[_selectedAnimationInd];
		_speed = animator.StartSpeed;
		_duration = animator.Duration;
		_objectsCount = animator.Count;
	}

	/// <summary>
	/// Swaps the Spintex texture to match isButtonSelected, which Luck sets for the length of a
	/// spin. It also handles both bonus triggers, animates the credit counter and routes left
	/// clicks on ButtonId colliders.
	/// </summary>
	void Update() {
				if (currentRenderer != null) {
						if (isButtonSelected) {
								currentRenderer.material.SetTexture ("_MainTex", onTexture);
						} else {
								currentRenderer.material.SetTexture ("_MainTex", offTexture);
						}
				}
		

				// Middle mouse starts a bonus spin while no spin runs.
				if(Input.GetMouseButtonDown(2) && !machineRuns){
					StartCoroutine(Bonus());
				}
			
		// The bar fills by 1 per spin and by 5 per win; only an exact value of 100 resets it and
		// starts Bonus.
		if(energyBar2.valueCurrent == 100){
			energyBar2.valueCurrent = 0;
			StartCoroutine(Bonus());
		}
		
		if(count == true){
			// The counter climbs 10 per frame toward the real credits, then snaps to them: going
			// from 0 to 25 it shows 10, 20, 30, then 25.
			if(counting < ScoreManipulator.score){
				counting = counting + 10;
				score = Mathf.FloorToInt(counting);
			}else{
				counting = ScoreManipulator.score;
				score = Mathf.FloorToInt(counting);
				count = true;
			}
			scoreText.text = "WIN: " + winmeter.winmeter2;
			scoreText2.text = "Credits: " + counting.ToString("###,###,##0");
			Bet.text = "Bet: " + bet.ToString("###,###,##0");
		}


		if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray,out hit))
            {                
                // Get ButtonId script, if there's one attached.
                buttonPressed = hit.collider.gameObject.GetComponent<ButtonId>();
                // Check whether the collider had the script.
                if (buttonPressed != null)
                {
                    // The spin button re-binds the start key to the left mouse button, so the same
                    // click counts as a key press in LateUpdate and starts Luck when the machine
                    // is idle.
                    if(buttonPressed.id == "spin"){
						soundScript.ResumeSound();
                        startButton = "mouse 0";
                    }
                    // ok closes the help panel held in help1.
                    if(buttonPressed.id == "ok" && help1 != null){
                       Destroy(help1.gameObject);
                    }
                }
            }
        }
    
}

	



	/// <summary>
	/// Each bet button fixes the stake and two payouts at 2x and 5x the stake, plays a click and
	/// runs the SingleDrop effect. For example, BET 100 costs 100 and pays 200 for a pair and 500
	/// for three. The choice stays until another button is pressed; the buttons do nothing while a
	/// spin runs.
	/// </summary>
	void OnGUI(){
		GUILayout.BeginArea(new Rect(0f,0f,Screen.width,Screen.height));
		GUILayout.BeginHorizontal("box");
		if (GUILayout.Button("BET 5", myGUIStyle) && !machineRuns) {
			howMuchIWillMinus = -5;
			howMuchIWillPlus2 = 10;
			howMuchIWillPlus3 = 25;
			bet = 5;
			soundScript2.PlaySound(2, false, 0.5f);
			Animator3D.Run("SingleDrop");
		}
		if (GUILayout.Button("BET 20", myGUIStyle) && !machineRuns) {
			howMuchIWillMinus = -20;
			howMuchIWillPlus2 = 40;
			howMuchIWillPlus3 = 100;
			bet = 20;
			soundScript2.PlaySound(2, false, 0.5f);
			Animator3D.Run("SingleDrop");
		}
		if (GUILayout.Button("BET 100", myGUIStyle) && !machineRuns) {
			howMuchIWillMinus = -100;
			howMuchIWillPlus2 = 200;
			howMuchIWillPlus3 = 500;
			bet = 100;
			soundScript2.PlaySound(2, false, 0.5f);
			Animator3D.Run("SingleDrop");
		}
		if (GUILayout.Button("BET 500", myGUIStyle) && !machineRuns) {
			howMuchIWillMinus = -500;
			howMuchIWillPlus2 = 1000;
			howMuchIWillPlus3 = 2500;
			bet = 500;
			soundScript2.PlaySound(2, false, 0.5f);
			Animator3D.Run("SingleDrop");
		}

		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		}
		

/// <summary>
/// Runs after Update, so a start key re-bound there is already in effect this frame. Drives
/// background blending, reel animation, light and board flashing, and the manual stop key.
/// </summary>
void LateUpdate() {
		if (icons.Length == 0) return;
		
		if (useBackBlendColor) {
			if (!colorCoroutine) StartCoroutine(BackColorBlend());
			// Eases the background toward the target color chosen by BackColorBlend, which is
			// restarted whenever it finishes.
			backMainCol = Color.Lerp (backMainCol, backRefCol, Time.deltaTime * colorBlendSpeed);
			backG.renderer.material.color = backMainCol;
		}

		// A new spin starts only while machineRuns is false and the credits cover the stake. Luck
		// sets it before its first yield, so repeated presses cannot overlap spins.
		if (Input.GetKeyDown(startButton) && !machineRuns && ScoreManipulator.score + howMuchIWillMinus >= 0) {
						StartCoroutine (Luck());
						animation.Play();
						audio.clip = leverPullClip;
						audio.Play();
				}
		else if(running3){
				// The shown icon comes from slotSpeed, which grows by 1 each frame; the deltaTime
				// term is under 1 at normal frame rates and is truncated away. With slotSpeed 12
				// and 5 icons the reels show icons[2], and icons[3] the next frame.
				index = (int)(Time.deltaTime + slotSpeed);
				index = index % icons.Length;
				mat3.mainTexture = icons[index];
			slotSpeed++;
			// Each spinning reel's button blinks. It is hidden for the first second of every 1.9 s
			// cycle, and of every 1.7 s and 1.6 s cycle for reels 2 and 1.
			if((Time.time % 1.9f) < 1){
				button3.gameObject.active = false;
			}else{
				button3.gameObject.active = true;
			}
				// Reels are nested: reel 2 animates only while reel 3 does, and reel 1 only while
				// reel 2 does, which matches the left-to-right stop order. A stopped reel keeps
				// its last texture, and that texture is the result.
				if(running2){
					if((Time.time % 1.7f) < 1){
						button2.gameObject.active = false;
					}else{
						button2.gameObject.active = true;
					}
					mat2.mainTexture = icons[index];
	
					if(running1){
						if((Time.time % 1.6f) < 1){
							button1.gameObject.active = false;
						}else{
							button1.gameObject.active = true;
						}
						mat1.mainTexture = icons[index];
					}
				}
			// Wraps the counter back to 100 so it stays small; the icon sequence simply continues
			// from a new point.
			if(slotSpeed > 1000){
				slotSpeed = 100;
			}
			}
		
			// During wins the flashlight spins at 600 degrees per second. During a jackpot the
			// number board also blinks on a 2 s cycle and all reel buttons on a 1.7 s cycle.
			if(flashLightTurning){
				fLight.Rotate(Vector3.up * (600 * Time.deltaTime));
				if(_jackPot){
				if((Time.time % 2) < 1){
					nrBoard.gameObject.active = true;
				}else{
					nrBoard.gameObject.active = false;
				}
					if((Time.time % 1.7f) < 1){
						button1.gameObject.active = false;
						button2.gameObject.active = false;
						button3.gameObject.active = false;
					}else{
						button1.gameObject.active = true;
						button2.gameObject.active = true;
						button3.gameObject.active = true;
					}
				}
			}
		// Idle prompt: the arrow board is shown during the first second of every two while no spin
		// runs.
		if((Time.time % 2) < 1 && !machineRuns){
			arrowBoard.gameObject.active = true;
		}else{
			arrowBoard.gameObject.active = false;
		}
		// The stop key halts the leftmost reel still spinning and sets stop, so Luck shortens its
		// remaining waits to 0.4 s. Luck still clears the same flags itself when its timer for
		// that reel ends.
		if (Input.GetKeyDown(stopButton) && machineRuns) {
						if (running1) {
								stop = true;
								running1 = false;
								speed1.gameObject.active = false;
								button1.gameObject.active = true;
				if(buttonPress1Clip != null){
				audio.clip = buttonPress1Clip;
				audio.Play();
				}
						} else if (running2) {
								stop = true;
								running2 = false;
								speed2.gameObject.active = false;
								button2.gameObject.active = true;
				if(buttonPress2Clip != null){
				audio.clip = buttonPress2Clip;
				audio.Play();
				}
			} else if (running3) {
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


	
	/// <summary>
	/// A normal spin charges the stake, saves credits, and starts all three reels and the WinBoard
	/// chase. It then stops reels 1, 2 and 3 after random waits between minSpinSeconds and
	/// maxSpinSeconds each.
	/// </summary>
	public IEnumerator Luck() {
		machineRuns = true;
		// Moves both keys off space and left click so neither can start another spin while this
		// one runs; both are restored at the end.
		startButton = "mouse 3";
		stopButton = "mouse 3"; 
		winmeter.winmeter2 = 0;

		MinusScore(howMuchIWillMinus);
		PlayerPrefs.SetInt("score", ScoreManipulator.score);
		PlayerPrefs.Flush();

		if(isButtonSelected == false )			{
			isButtonSelected = true;
		}

		if(leverPullClip != null){
		audio.clip = leverPullClip;
		audio.Play();
		audio.PlayOneShot(spin);
		}
		if(winBoardRuns == false)
			StartCoroutine("WinBoard");

		running1 = true;
		running2 = true;
		running3 = true;

		speed1.gameObject.active = true;
		speed2.gameObject.active = true;
		speed3.gameObject.active = true;
		nrBoard.gameObject.active = true;

		// stop is read only when each wait begins, so a stop during a long wait cuts the following
		// waits, not the current one.
		if(stop == false){
		yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
		}else{
			yield return new WaitForSeconds(0.4f);
		}
		// Left click becomes the stop key only now, after reel 1 has stopped.
		stopButton = "mouse 0"; 
		speed1.gameObject.active = false;
		button1.gameObject.active = true;
		running1 = false;
		if(rollStopClip != null){
		audio.clip = rollStopClip;
		audio.Play();
		}
		if(stop == false){
		yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
		}else{
			yield return new WaitForSeconds(0.4f);
		}
		speed2.gameObject.active = false;
		button2.gameObject.active = true;
		running2 = false;
		if(rollStopClip != null){
		audio.clip = rollStopClip;
		audio.Play();
		}
		if(stop == false){
		yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
		}else{
			yield return new WaitForSeconds(0.4f);
		}
		stop = false;
		speed3.gameObject.active = false;
		button3.gameObject.active = true;
		running3 = false;
		// Each completed spin adds one to the energy bar, so with no wins the 100th spin triggers
		// Bonus from Update.
		energyBar2.valueCurrent = energyBar2.valueCurrent + 1;
			if(rollStopClip != null){
		audio.clip = rollStopClip;
		audio.Play();
		}
		// Equal names on reels 1 and 2 start FreeGame, and three equal names also start Jackpot.
		// FreeGame pays before Jackpot sets _jackPot, so a triple at BET 5 adds 10 and then 15
		// credits, net 25, and WIN ends at 25.
		if (mat1.mainTexture.name == mat2.mainTexture.name) {
			StartCoroutine(FreeGame());
			if(mat2.mainTexture.name == mat3.mainTexture.name){
				StartCoroutine(Jackpot());
			}
		} else {
			soundScript.StopSound();
			// NoLuck plays a lose clip after a spin without a pair.
			StartCoroutine(NoLuck());
		}
		isButtonSelected = false;
		nrBoard.gameObject.active = false;
		machineRuns = false;
		stopButton = "mouse 3"; 
		startButton = "space";
	}
	/// <summary>
	/// A bonus spin is started by a full energy bar or the middle mouse button. It empties the bar,
	/// deducts the current stake and runs the same three-reel sequence as Luck. Each reel is set to
	/// icons[3] as it stops, so all three match and Jackpot then loads bonus_level.
	/// </summary>
	public IEnumerator Bonus() {
		winmeter.winmeter2 = 0;
		energyBar2.valueCurrent = 0;

		MinusScore(howMuchIWillMinus);
		PlayerPrefs.SetInt("score", ScoreManipulator.score);
		PlayerPrefs.Flush();

		soundScript.ResumeSound();
		soundScript.PlaySound(1, false, 0.5f);

		machineRuns = true;
		
		if(leverPullClip != null){
		audio.clip = leverPullClip;
		audio.Play();
		audio.PlayOneShot(spin);
		}
		if(winBoardRuns == false)
			StartCoroutine("WinBoard");
		
		running1 = true;
		running2 = true;
		running3 = true;
		
		speed1.gameObject.active = true;
		speed2.gameObject.active = true;
		speed3.gameObject.active = true;
		nrBoard.gameObject.active = true;

		if(stop == false){
			yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
		}else{
			yield return new WaitForSeconds(0.4f);
		}
		stopButton = "mouse 0";
		// The texture is set in the same frame that running1 is cleared, so LateUpdate cannot
		// overwrite it afterwards.
		mat1.mainTexture = icons[3];
		speed1.gameObject.active = false;
		button1.gameObject.active = true;
		running1 = false;
		if(rollStopClip != null){
			audio.clip = rollStopClip;
			audio.Play();
		}
		if(stop == false){
			yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
		}else{
			yield return new WaitForSeconds(0.4f);
		}

		speed2.gameObject.active = false;
		button2.gameObject.active = true;
		mat2.mainTexture = icons[3];
		running2 = false;
		if(rollStopClip != null){
			audio.clip = rollStopClip;
			audio.Play();
		}
		if(stop == false){
			yield return new WaitForSeconds(Random.Range(minSpinSeconds, maxSpinSeconds));
		}else{
			yield return new WaitForSeconds(0.4f);
		}
		stop = false;
		speed3.gameObject.active = false;
		button3.gameObject.active = true;
		mat3.mainTexture = icons[3];
		running3 = false;

		// Pre-credits the win meter; Jackpot later resets it to the plain three-of-a-kind payout.
		updatewinmeter2By(howMuchIWillPlus3 + howMuchIWillPlus2);

		if(rollStopClip != null){
			audio.clip = rollStopClip;
			audio.Play();
		}
		if (mat1.mainTexture.name == mat2.mainTexture.name) {
			StartCoroutine(FreeGame());
			if(mat2.mainTexture.name == mat3.mainTexture.name){
				StartCoroutine(Jackpot());
			}
		} else {
			StartCoroutine(NoLuck());
		}
		nrBoard.gameObject.active = false;
		machineRuns = false;
	}

/// <summary>
/// Only howMuchIWillPlus3 - howMuchIWillPlus2 is added to credits, because FreeGame already paid
/// the pair amount. Stopping WinBoard by name works because Luck and Bonus start it with the string
/// overload.
/// </summary>
private IEnumerator Jackpot() {

	energyBar2.valueCurrent = energyBar2.valueCurrent + 5;
	
	soundScript.ResumeSound();
	soundScript2.PlaySound(0, false, 0.5f);
	_jackPot = true;
	updatewinmeter2By(howMuchIWillPlus3 - howMuchIWillPlus2);
	Animator3D.Run("PointDrop");
	flashLightTurning = true;
	fLight.renderer.material.SetColor("_Color", Color.white);
	StopCoroutine("WinBoard");
	winBoardRuns = false;
	winmeter.winmeter2 = 0;
	updatewinmeter2By(howMuchIWillPlus3);
	PlusScore3(howMuchIWillPlus3-howMuchIWillPlus2);
	PlayerPrefs.SetInt("score", ScoreManipulator.score);
	PlayerPrefs.Flush();
	// Parks the number board on a position chosen by the winning icon. For icons[3], the bonus
	// effect plays instead and bonus_level loads after 10.5 s.
	if(mat1.mainTexture == icons[0]){
		nrBoard.position = nr2.position;
	}
	if(mat1.mainTexture == icons[1]){
		nrBoard.position = nr4.position;
	}
	if(mat1.mainTexture == icons[2]){
		nrBoard.position = nr1.position;
	}
	
	if (mat1.mainTexture == icons[3]) {
		soundScript2.PlaySound(1, false, 0.5f);
		Animator3D.Run("PointDropBonus");
		yield return new WaitForSeconds(10.5f);
		Application.LoadLevel(bonus_level);
	}

	// For other icons the light turns dark and stops turning after 4.5 s, and _jackPot clears,
	// which ends the jackpot blinking in LateUpdate.
	yield return new WaitForSeconds(4.5f);
	fLight.renderer.material.SetColor("_Color", Color.black);

	flashLightTurning = false;
	_jackPot = false;
}
		
	/// <summary>
	/// Pays a pair on the first two reels unless a jackpot is still being shown. Adds 5 to the
	/// energy bar and the pair win to credits and meter, saves credits, and turns the light off
	/// again after 2.3 s.
	/// </summary>
	private IEnumerator FreeGame(){
		
		if(_jackPot == false){
			energyBar2.valueCurrent = energyBar2.valueCurrent + 5;
			Animator3D.Run("FallingDown");
			soundScript2.PlaySound(0, false, 0.5f);
			flashLightTurning = true;
			fLight.renderer.material.SetColor("_Color", Color.white);
				if(freeGameClip != null){
				audio.clip = freeGameClip;
				audio.Play();
				}

			updatewinmeter2By(howMuchIWillPlus2);
			PlusScore2(howMuchIWillPlus2);
			PlayerPrefs.SetInt("score", ScoreManipulator.score);
			PlayerPrefs.Flush();
			yield return new WaitForSeconds(2.3f);
			fLight.renderer.material.SetColor("_Color", Color.black);
			flashLightTurning = false;
			soundScript.StopSound();
		}

	}

	/// <summary>
	/// When both lose clips are assigned, it picks lose1Clip in the first second of every two and
	/// lose2Clip otherwise.
	/// </summary>
	private IEnumerator NoLuck() {
		
		if(lose1Clip != null && lose2Clip != null){
			if((Time.time % 2) < 1){

				audio.clip = lose1Clip;
			}else{

			audio.clip = lose2Clip;
			}
		audio.Play();
		}
	yield return new WaitForSeconds(0.3f);
	}

	
	/// <summary>
	/// Sets a random target between white and secFadeColor and holds it for 1.5 to 2.5 s, then sets
	/// a white target. It then clears colorCoroutine so LateUpdate starts the next cycle. A
	/// Random.value of 0.5 gives the midpoint of the two colors.
	/// </summary>
	private IEnumerator BackColorBlend() {
		
		colorCoroutine = true;
		back_Col2 = secFadeColor;
		backRefCol = Color.Lerp(back_Col1, back_Col2, Random.value);
		yield return new WaitForSeconds(Random.Range(1.5f, 2.5f));
		back_Col2 = Color.white;
		backRefCol = Color.Lerp(back_Col1, back_Col2, Random.value);
		yield return new WaitForSeconds(Random.Range(1.5f, 2.5f));
		colorCoroutine = false;
			
	}
	
	/// <summary>
	/// Chases the number board across nr4, nr3, nr2 and nr1 every 0.3 s while a spin runs and no
	/// jackpot is shown. The loop condition is checked only after each full 1.2 s pass.
	/// </summary>
	private IEnumerator WinBoard() {
		while (!_jackPot && machineRuns) {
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
