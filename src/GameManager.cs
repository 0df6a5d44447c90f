/*
 * Holds settings and progress shared across scenes in one lazily created instance; it is a plain
 * class, not a component, so its fields survive scene loads but are kept only in memory, since
 * nothing here writes them to PlayerPrefs. LogProgressionEvent echoes each progression event to
 * the console and then sends it to GameAnalytics.
 */
using GameAnalyticsSDK;
using UnityEngine;


public class GameManager
{
	private static GameManager instance;

	public int Level = 1;

	public int LevelUnlock = 1;

	/// <summary>
	/// Read by the scene scripts as 0 for muted and 1 for full volume; as an int it starts at 0,
	/// which they treat as muted.
	/// </summary>
	public int Sounds;

	/// <summary>
	/// Number of the car that GamePlayButtons keeps in a level, 1 to 8.
	/// </summary>
	public int Truck;

	public int Controls;

	/// <summary>
	/// Weather choice read by EnvironmentInstantiate: 1 normal, 2 rain, 3 snow.
	/// </summary>
	public int Mode;

	public int Vehicle;

	public bool race;

	public bool SoundOnIdle;

	public bool Gamewin;

	public bool isSeatBeltOn = false;

	public bool isEngineOn = false;

	public int currentCamera = 0;

	public Camera camera;

	public float steerAngle;

	public int timerTime;

	public int mainMenuAdsCounter;

	public int finalSceneAdsCounter;

	public int numBoxes = 0;

	public int SelSceneAdsCounter;

	public int MainSceneAdsCounter;


	public string collisionObj = "random";

	public bool isNextLevelLoaded;

	public bool IsFirstTime = false;

	public bool IsFirstTimeADMob = false;

	public bool isTheifCaught = false;

	public bool isReqProduct = false;

	public int chartboostCounter = 0;

	public bool isChartBoostEnable;

	public int score;

	private GameObject gameSound;


	public int currentLevel = 1;

	public int selectedTrack = 1;
	public int selectedMode = 2;
	public int selectedCar = 1;

	public bool isbreakenable = true;

	public GameObject SpeedText;

	public bool helpEnable = true;

	public bool donate = false;


	public int addCounter = 0;


	public bool restoreButtonClicked;


	public bool pauseStatus;

	public string Addstatus;
	public bool gameoverStatus = false;

	public bool startTimer;


	public bool countingStatus = false;

	public bool DialogEnable;


	/// <summary>
	/// Private, so Instance is the only way to get the shared object.
	/// </summary>
	private GameManager()
	{
	}


	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}

			return instance;
		}
	}

	public void remove_ads()
	{
	}

	public static void LogProgressionEvent(GAProgressionStatus status, string world, string point, string phase,
		int prize)
	{
		Debug.Log("Prog:: " + status.ToString() + ":" + phase);
		GameAnalytics.NewProgressionEvent(status, world, point, phase, prize);
	}


}
