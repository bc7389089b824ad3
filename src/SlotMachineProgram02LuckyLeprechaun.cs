/*
 * Runs a three-reel slot machine driven by keyboard keys. LateUpdate starts a spin when the start
 * key is pressed and the score can cover the cost. It then cycles textures on the reels that are
 * still running, and the stop key halts them one at a time. The Luck coroutine times each reel's
 * stop and judges the result by texture names, starting Jackpot, FreeGame or NoLuck. Those
 * coroutines change ScoreManipulator.score and save it through PreviewLabs.PlayerPrefs. The flags
 * running1..3, machineRuns, stop and _jackPot are shared between the per-frame code and the
 * coroutines.
 */
using System;
using System.Collections;
using PreviewLabs;
using UnityEngine;

public class SlotMachineProgram02LuckyLeprechaun : MonoBehaviour
{
	public string resourcesFolderName = "Slot_Icons";

	public string startButton = "q";

	public string stopButton = "e";

	public float slotSpeed = 12f;

	public float minSpinSeconds = 1.5f;

	public float maxSpinSeconds = 4f;

	public bool useBackBlendColor = true;

	public Color secFadeColor = Color.magenta;

	public float colorBlendSpeed = 1f;

	private Color back_Col1 = Color.white;

	private Color back_Col2 = Color.grey;

	/// <summary>
	/// Read once when the class is first used; after that only Update changes it, counting toward
	/// ScoreManipulator.score.
	/// </summary>
	public static int score = ScoreManipulator.score;

	public int winmeter2;
    
    public GUIStyle myGUIStyle2;

    public GUIStyle myGUIStyle;

    public GUISkin blueFont;

    public GUISkin blackFont;

	public int multiply;
	
	public int plusMul;

	public int howMuchIWillPlus3;

	public int howMuchIWillPlus2;

	public int howMuchIWillMinus;

    public Texture[] icons;

	public bool count;

	public float counting;

	private int index;

	public ScoreManipulator scoreScript;

	private Material mat1;

	private Material mat2;

	private Material mat3;

	private Transform r1;

	private Transform r2;

	private Transform r3;

	private Transform speed1;

	private Transform speed2;

	private Transform speed3;

	private Transform button1;

	private Transform button2;

	private Transform button3;

	/// <summary>
	/// Set by the stop key; it makes Luck's remaining waits 0.4 seconds instead of random ones, and
	/// Luck clears it after the third reel.
	/// </summary>
	private bool stop;

	private Transform nrBoard;

	private Transform nr1;

	private Transform nr2;

	private Transform nr3;

	private Transform nr4;

	private bool winBoardRuns;

	private Transform fLight;

	private bool flashLightTurning;

	private Transform arrowBoard;

	private Transform backG;

	private Color backRefCol;

	private Color backMainCol;

	private bool colorCoroutine;
	
	public AudioClip leverPullClip;

	public AudioClip buttonPress1Clip;

	public AudioClip buttonPress2Clip;

	public AudioClip rollStopClip;

	public AudioClip lose1Clip;
	
	public AudioClip lose2Clip;

	public AudioClip freeGameClip;

	public AudioClip winClip;

	public AudioClip resetMachineClip;

	private bool running1;

	private bool running2;

	private bool running3;

	private bool machineRuns;

	private bool _jackPot;

	/// <summary>
	/// Adds to the static winmeter.winmeter2, not to this component's own winmeter2 field.
	/// </summary>
	public void updatewinmeter2By(int deltaScore)
	{
		winmeter.winmeter2 += deltaScore;
	}

	/// <summary>
	/// Adds its argument, so the sign of howMuchIWillMinus decides whether a loss lowers the score.
	/// </summary>
	public void MinusScore(int scoreToMinus)
	{
		ScoreManipulator.score += scoreToMinus;
	}

	public void PlusScore2(int scoreToPlus2)
	{
		ScoreManipulator.score += scoreToPlus2;
	}

	public void PlusScore3(int scoreToPlus3)
	{
		ScoreManipulator.score += scoreToPlus3;
	}

	private void Start()
	{
		winmeter.winmeter2 = 0;
		// Iterating a Transform visits only direct children, so these parts must be immediate
		// children with exactly these names.
		foreach (Transform item in transform)
		{
			if (item.name == "arrow_board")
			{
				arrowBoard = item;
			}
			if (item.name == "button_1")
			{
				button1 = item;
			}
			if (item.name == "button_2")
			{
				button2 = item;
			}
			if (item.name == "button_3")
			{
				button3 = item;
			}
			if (item.name == "flashLight")
			{
				fLight = item;
			}
			if (item.name == "nr_1")
			{
				nr1 = item;
			}
			if (item.name == "nr_2")
			{
				nr2 = item;
			}
			if (item.name == "nr_3")
			{
				nr3 = item;
			}
			if (item.name == "nr_4")
			{
				nr4 = item;
			}
			if (item.name == "nr_board")
			{
				nrBoard = item;
			}
			if (item.name == "roll_1")
			{
				r1 = item;
			}
			if (item.name == "roll_2")
			{
				r2 = item;
			}
			if (item.name == "roll_3")
			{
				r3 = item;
			}
			if (item.name == "slotM_back")
			{
				backG = item;
			}
			if (item.name == "speed_1")
			{
				speed1 = item;
			}
			if (item.name == "speed_2")
			{
				speed2 = item;
			}
			if (item.name == "speed_3")
			{
				speed3 = item;
			}
		}
		// Every asset in the folder is cast to Texture, so a non-texture asset there throws here;
		// load order fixes each icon's index.
		UnityEngine.Object[] loadImages = Resources.LoadAll(resourcesFolderName);
		icons = new Texture[loadImages.Length];
		for (int i = 0; i < loadImages.Length; i++)
		{
			icons[i] = (Texture)loadImages[i];
		}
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

	private void Update()
	{
		// Steps the displayed score by 5 per frame, then snaps to the target: from 0 toward 12 it
		// shows 5, 10, 15, then 12.
		if (count)
		{
			if (counting < ScoreManipulator.score)
			{
				counting += 5f;
				score = Mathf.FloorToInt(counting);
			}
			else
			{
				counting = ScoreManipulator.score;
				score = Mathf.FloorToInt(counting);
				count = true;
			}
		}
	}

	private void OnGUI()
	{
		GUILayout.BeginArea(new Rect(0f, 0f, Screen.width, Screen.height));
		GUILayout.BeginHorizontal("box");
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
	}

	private void LateUpdate()
	{
		// With no icons the modulo below would divide by zero, so the whole frame is skipped.
		if (icons.Length == 0)
		{
			return;
		}
		if (useBackBlendColor)
		{
			// The guard keeps a single BackColorBlend running; each frame eases the background
			// toward whatever target it last chose.
			if (!colorCoroutine)
			{
				StartCoroutine(BackColorBlend());
			}
			backMainCol = Color.Lerp(backMainCol, backRefCol, Time.deltaTime * colorBlendSpeed);
			backG.renderer.material.color = backMainCol;
		}
		// Spinning needs the machine idle and score + howMuchIWillMinus >= 0; for example, a score
		// of 10 with a cost of -10 passes.
		if (Input.GetKeyDown(startButton) && !machineRuns && ScoreManipulator.score + howMuchIWillMinus >= 0)
		{
			StartCoroutine(Luck());
			animation.Play();
			audio.clip = leverPullClip;
			audio.Play();
		}
		else if (running3)
		{
			// slotSpeed rises by 1 per frame and drops back to 100 past 1000, so the index walks
			// through the icons. With slotSpeed 12 and nine icons, the index is 3.
			index = (int)(Time.deltaTime + slotSpeed);
			index %= icons.Length;
			mat3.mainTexture = icons[index];
			slotSpeed += 1f;
			// Each button is hidden for the first second of its own cycle (1.9, 1.7 or 1.6
			// seconds), so the buttons blink out of step.
			if (Time.time % 1.9f < 1f)
			{
				button3.gameObject.active = false;
			}
			else
			{
				button3.gameObject.active = true;
			}
			// The checks are nested, so reel 2 updates only while reel 3 runs, and reel 1 only
			// while both others run.
			if (running2)
			{
				if (Time.time % 1.7f < 1f)
				{
					button2.gameObject.active = false;
				}
				else
				{
					button2.gameObject.active = true;
				}
				mat2.mainTexture = icons[index];
				if (running1)
				{
					if (Time.time % 1.6f < 1f)
					{
						button1.gameObject.active = false;
					}
					else
					{
						button1.gameObject.active = true;
					}
					mat1.mainTexture = icons[index];
				}
			}
			if (slotSpeed > 1000f)
			{
				slotSpeed = 100f;
			}
		}
		if (flashLightTurning)
		{
			fLight.Rotate(Vector3.up * (600f * Time.deltaTime));
			if (_jackPot)
			{
				if (Time.time % 2f < 1f)
				{
					nrBoard.gameObject.active = true;
				}
				else
				{
					nrBoard.gameObject.active = false;
				}
				if (Time.time % 1.7f < 1f)
				{
					button1.gameObject.active = false;
					button2.gameObject.active = false;
					button3.gameObject.active = false;
				}
				else
				{
					button1.gameObject.active = true;
					button2.gameObject.active = true;
					button3.gameObject.active = true;
				}
			}
		}
		// The arrow board blinks only while idle, shown for one second of every two.
		if (Time.time % 2f < 1f && !machineRuns)
		{
			arrowBoard.gameObject.active = true;
		}
		else
		{
			arrowBoard.gameObject.active = false;
		}
		if (Input.GetKeyDown(stopButton) && machineRuns)
		{
			// One reel stops per key press, always in the order 1, 2, 3.
			if (running1)
			{
				stop = true;
				running1 = false;
				speed1.gameObject.active = false;
				button1.gameObject.active = true;
				if (buttonPress1Clip)
				{
					audio.clip = buttonPress1Clip;
					audio.Play();
				}
			}
			else if (running2)
			{
				stop = true;
				running2 = false;
				speed2.gameObject.active = false;
				button2.gameObject.active = true;
				if (buttonPress2Clip)
				{
					audio.clip = buttonPress2Clip;
					audio.Play();
				}
			}
			else if (running3)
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

	private IEnumerator Luck()
	{
		machineRuns = true;
		if (leverPullClip)
		{
			audio.clip = leverPullClip;
			audio.Play();
		}
		if (!winBoardRuns)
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
		// Each reel waits a random time between minSpinSeconds and maxSpinSeconds, or 0.4 seconds
		// once stop is set. stop is checked only before each wait, so a press during a wait
		// shortens the later waits.
		if (!stop)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(minSpinSeconds, maxSpinSeconds));
		}
		else
		{
			yield return new WaitForSeconds(0.4f);
		}
		speed1.gameObject.active = false;
		button1.gameObject.active = true;
		running1 = false;
		if (rollStopClip)
		{
			audio.clip = rollStopClip;
			audio.Play();
		}
		if (!stop)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(minSpinSeconds, maxSpinSeconds));
		}
		else
		{
			yield return new WaitForSeconds(0.4f);
		}
		speed2.gameObject.active = false;
		button2.gameObject.active = true;
		running2 = false;
		if (rollStopClip)
		{
			audio.clip = rollStopClip;
			audio.Play();
		}
		if (!stop)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(minSpinSeconds, maxSpinSeconds));
		}
		else
		{
			yield return new WaitForSeconds(0.4f);
		}
		stop = false;
		speed3.gameObject.active = false;
		button3.gameObject.active = true;
		running3 = false;
		if (rollStopClip)
		{
			audio.clip = rollStopClip;
			audio.Play();
		}
		// Matching reels 1 and 2 is enough for a free game, while a jackpot also needs reel 3.
		// Jackpot starts first and sets _jackPot before yielding, so FreeGame then does nothing.
		if (mat1.mainTexture.name == mat2.mainTexture.name)
		{
			if (mat2.mainTexture.name == mat3.mainTexture.name)
			{
				StartCoroutine(Jackpot());
			}
			StartCoroutine(FreeGame());
		}
		else
		{
			StartCoroutine(NoLuck());
		}
		nrBoard.gameObject.active = false;
		machineRuns = false;
	}

	private IEnumerator Jackpot()
	{
		// WinBoard was started by its string name, which lets StopCoroutine halt it by the same
		// name.
		_jackPot = true;
		flashLightTurning = true;
		fLight.renderer.material.SetColor("_Color", Color.white);
		StopCoroutine("WinBoard");
		winBoardRuns = false;
		if (winClip)
		{
			audio.clip = winClip;
			audio.Play();
		}
		updatewinmeter2By(1500);
		PlusScore3(howMuchIWillPlus3);
		PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
		PreviewLabs.PlayerPrefs.Flush();
		// After 10.5 seconds the machine object is destroyed and scene "1" is loaded.
		yield return new WaitForSeconds(10.5f);
		Destroy(gameObject);
		Application.LoadLevel("1");
		// Compares reel 1's texture by reference with icons 0 to 8, so at least nine loaded icons
		// are needed to reach the last check.
		if (mat1.mainTexture == icons[0])
		{
			nrBoard.position = nr2.position;
		}
		if (mat1.mainTexture == icons[1])
		{
			nrBoard.position = nr4.position;
		}
		if (mat1.mainTexture == icons[2])
		{
			nrBoard.position = nr1.position;
		}
		if (mat1.mainTexture == icons[3])
		{
			nrBoard.position = nr4.position;
		}
		if (mat1.mainTexture == icons[4])
		{
			nrBoard.position = nr1.position;
		}
		if (mat1.mainTexture == icons[5])
		{
			nrBoard.position = nr3.position;
		}
		if (mat1.mainTexture == icons[6])
		{
			nrBoard.position = nr2.position;
		}
		if (mat1.mainTexture == icons[7])
		{
			nrBoard.position = nr3.position;
		}
		if (mat1.mainTexture == icons[8])
		{
			nrBoard.position = nr4.position;
		}
		yield return new WaitForSeconds(4.5f);
		fLight.renderer.material.SetColor("_Color", Color.black);
		flashLightTurning = true;
		_jackPot = false;
	}

	private IEnumerator FreeGame()
	{
		// Does nothing during a jackpot; otherwise it lights the lamp for 2.5 seconds, adds 150 to
		// the meter and adds howMuchIWillPlus2 to the score.
		if (!_jackPot)
		{
			flashLightTurning = true;
			fLight.renderer.material.SetColor("_Color", Color.white);
			if (freeGameClip)
			{
				audio.clip = freeGameClip;
				audio.Play();
			}
			updatewinmeter2By(150);
			PlusScore2(howMuchIWillPlus2);
			PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
			PreviewLabs.PlayerPrefs.Flush();
			yield return new WaitForSeconds(2.5f);
			fLight.renderer.material.SetColor("_Color", Color.black);
			flashLightTurning = false;
		}
	}

	private IEnumerator NoLuck()
	{
		MinusScore(howMuchIWillMinus);
		PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
		PreviewLabs.PlayerPrefs.Flush();
		// Plays a sound only when both clips are set, and picks between them by whether the
		// current second of Time.time is even or odd.
		if (lose1Clip && lose2Clip)
		{
			if (Time.time % 2f < 1f)
			{
				audio.clip = lose1Clip;
			}
			else
			{
				audio.clip = lose2Clip;
			}
			audio.Play();
		}
		yield return new WaitForSeconds(0.3f);
	}

	/// <summary>
	/// Aims the background at a random mix of white and secFadeColor, then at white, holding each
	/// for 1.5 to 2.5 seconds before clearing the guard.
	/// </summary>
	private IEnumerator BackColorBlend()
	{
		colorCoroutine = true;
		back_Col2 = secFadeColor;
		backRefCol = Color.Lerp(back_Col1, back_Col2, UnityEngine.Random.value);
		yield return new WaitForSeconds(UnityEngine.Random.Range(1.5f, 2.5f));
		back_Col2 = Color.white;
		backRefCol = Color.Lerp(back_Col1, back_Col2, UnityEngine.Random.value);
		yield return new WaitForSeconds(UnityEngine.Random.Range(1.5f, 2.5f));
		colorCoroutine = false;
	}

	private IEnumerator WinBoard()
	{
		// Steps the board through nr4, nr3, nr2 and nr1 every 0.3 seconds. The loop ends after the
		// current pass once Luck clears machineRuns; a jackpot stops it straight away with
		// StopCoroutine.
		while (!_jackPot && machineRuns)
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
