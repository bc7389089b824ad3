/*
 * Runs the timed bonus round. Credits live in the static ScoreManipulator.score and are saved
 * through PreviewLabs.PlayerPrefs. Awake publishes the instance. Start binds three named scene
 * TextMesh objects and copies the level size. AddScore raises both the credits and the win meter.
 * Update counts the timer down, and at zero it destroys this object and loads the menu scene.
 */
using UnityEngine;


public class GameManager3 : MonoBehaviour
{
	public float timeLeft = 50f;
	public int winmeter2;
	public static ScoreManipulator scoreScript;
	public GUISkin blueFont;
	public GUISkin blackFont;
	/// <summary>
	/// Static initializers run only once, so both fields copy the credit total when the type loads;
	/// only scores is refreshed afterwards, in Update.
	/// </summary>
	public static int scores = ScoreManipulator.score;
	public static int score = ScoreManipulator.score;


	public static GameManager3 instance;

	public GameObject[] playingObjectPrefabs;
	public GameObject[] horizontalPrefabs;
	public GameObject[] verticalPrefabs;
	public GameObject universalPlayingObjectPrefab;
	public GameObject[] jellyPrefab;


	//level parameters
	internal int numberOfColumns;
	internal int numberOfRows;
	public float gapBetweenObjects = 0.7f;
	public float swappingTime = 0.8f;
	internal float initialObjectFallingDuration;
	public float objectFallingDuration = 0.5f;
	internal bool isBusy;
	public int totalNoOfJellies;

	internal static int numberOfItemsPoppedInaRow = 0;

	public int howMuchIWillPlus3;
	public int howMuchIWillPlus2;
	public int howMuchIWillMinus;



	public iTween.EaseType objectfallingEase;

	//UI
	internal TextMesh scoreText;
	internal TextMesh jellyText;
	internal TextMesh creditsText;


	public void updatewinmeter2By (int deltaScore)
	{
		winmeter.winmeter2 += deltaScore;
	}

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

	void OnGUI()
	{

		

	}


	void Awake()
	{
		instance = this;
	}

	// Use this for initialization
	void Start()
	{
		scoreText = GameObject.Find("Score Text").GetComponent<TextMesh>();

		jellyText = GameObject.Find("Jelly Text").GetComponent<TextMesh>();
		creditsText = GameObject.Find("Credits Text").GetComponent<TextMesh>();

		initialObjectFallingDuration = objectFallingDuration;


		// LevelStructure.instance must already be set here; Unity runs every Awake in the loaded
		// scene before any Start.
		numberOfColumns = LevelStructure.instance.numberOfColumns;
		numberOfRows = LevelStructure.instance.numberOfRows;


		numberOfItemsPoppedInaRow = 0;


	}


	internal void AddScore()
	{


		PlusScore2(howMuchIWillPlus2);
		updatewinmeter2By(howMuchIWillPlus2);
		scoreText.text = "Win Meter : " + winmeter.winmeter2;
		PreviewLabs.PlayerPrefs.SetInt("score", ScoreManipulator.score);
		PreviewLabs.PlayerPrefs.Flush();



	}





	void Update()
	{
		creditsText.text = "Credits : " + ScoreManipulator.score;



		timeLeft -= Time.deltaTime;

		if (timeLeft <= 0)
		{
			Destroy(gameObject);
			guiText.text = "Thanks for Playing!";
			Application.LoadLevel("0Menu");

		}
		else
		{
			// The "##" format rounds to whole seconds, so 12.3 shows as "12".
			jellyText.text = "Time Left: " + timeLeft.ToString("##");
			}

		scores = ScoreManipulator.score;


	}






}
