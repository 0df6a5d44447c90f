/*
 * Runs a level's play flow: Awake keeps only the car chosen in GameManager.Instance.Truck and aims
 * the RCC camera at it, Start shows the intro PopUp with the level timer off until OKBtn, and
 * Update shows task progress and hands off to GameStates.LevelComplete once every task is done.
 * The pause button freezes time and shows one ad from a rotation, and respawn puts the car back at
 * the last point reached.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GamePlayButtons : MonoBehaviour
{
	/// <summary>
	/// Static, so the ad rotation position carries over between levels and replays while the app
	/// runs.
	/// </summary>
	private static int Counter = 0;

	//Car

	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;
	public GameObject Car4;
	public GameObject Car5;
	public GameObject Car6;
	public GameObject Car7;
	public GameObject Car8;

	private Transform Player;
	public GameObject PausePanel;

	public GameObject PopUp;

	private int tempIndex;

	/// <summary>
	/// The level counts as done when CompletedTasks, raised only by IncTask, reaches this, so a
	/// value of 0 completes it at once.
	/// </summary>
	public int TotalTasks;

	private int CompletedTasks;

	public Text TotalTasksText;
	public Text CompletedTasksText;

	public Transform StartPoint;


	void Awake()
	{
		// Each branch activates one car, destroys the other seven and gives its transform to the
		// camera; a Truck value outside 1 to 8 leaves all cars and the camera target as placed in
		// the scene.
		if (GameManager.Instance.Truck == 1)
		{
			Car1.SetActive(true);

			Destroy(Car2);
			Destroy(Car3);
			Destroy(Car4);
			Destroy(Car5);
			Destroy(Car6);
			Destroy(Car7);
			Destroy(Car8);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car1.transform;
		}
		if (GameManager.Instance.Truck == 2)
		{
			Car2.SetActive(true);

			Destroy(Car1);
			Destroy(Car3);
			Destroy(Car4);
			Destroy(Car5);
			Destroy(Car6);
			Destroy(Car7);
			Destroy(Car8);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car2.transform;
		}
		if (GameManager.Instance.Truck == 3)
		{
			Car3.SetActive(true);

			Destroy(Car1);
			Destroy(Car2);
			Destroy(Car4);
			Destroy(Car5);
			Destroy(Car6);
			Destroy(Car7);
			Destroy(Car8);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car3.transform;
		}
		if (GameManager.Instance.Truck == 4)
		{
			Car4.SetActive(true);

			Destroy(Car1);
			Destroy(Car2);
			Destroy(Car3);
			Destroy(Car5);
			Destroy(Car6);
			Destroy(Car7);
			Destroy(Car8);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car4.transform;
		}
		if (GameManager.Instance.Truck == 5)
		{
			Car5.SetActive(true);

			Destroy(Car1);
			Destroy(Car2);
			Destroy(Car3);
			Destroy(Car4);
			Destroy(Car6);
			Destroy(Car7);
			Destroy(Car8);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car5.transform;
		}
		if (GameManager.Instance.Truck == 6)
		{
			Car6.SetActive(true);

			Destroy(Car1);
			Destroy(Car2);
			Destroy(Car3);
			Destroy(Car5);
			Destroy(Car4);
			Destroy(Car7);
			Destroy(Car8);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car6.transform;
		}
		if (GameManager.Instance.Truck == 7)
		{
			Car7.SetActive(true);

			Destroy(Car1);
			Destroy(Car2);
			Destroy(Car3);
			Destroy(Car5);
			Destroy(Car4);
			Destroy(Car6);
			Destroy(Car8);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car7.transform;
		}
		if (GameManager.Instance.Truck == 8)
		{
			Car8.SetActive(true);

			Destroy(Car1);
			Destroy(Car2);
			Destroy(Car3);
			Destroy(Car5);
			Destroy(Car4);
			Destroy(Car7);
			Destroy(Car6);

			GameObject.Find("RCCCamera").GetComponent<RCC_Camera>().playerCar = Car8.transform;
		}

	}

	void Start()
	{

		if (GameManager.Instance.Sounds == 0)
		{
			AudioListener.volume = 0f;
		}
		if (GameManager.Instance.Sounds == 1)
		{
			AudioListener.volume = 1f;
		}
		GameManager.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, "World_01", "Stage_01",
			"Current Level is  " + Application.loadedLevel, 0);
		PopUp.SetActive(true);
		Time.timeScale = 1f;
		// The timer stays off while the intro PopUp is up; OKBtn turns it on.
		GameObject.Find("RCCCanvas").GetComponent<timerscript>().enabled = false;
	}

	void Update()
	{

		TotalTasksText.text = TotalTasks.ToString();
		CompletedTasksText.text = CompletedTasks.ToString();

		// This check repeats every frame, so CompleteLevel gets scheduled many times after the
		// last task; GameStates runs its coin reward, ads and analytics once through completeFlag.
		if (TotalTasks <= CompletedTasks)
		{
			Invoke("CompleteLevel", 2f);
		}
	}

	void CompleteLevel()
	{
		GameObject.Find("RCCCanvas").GetComponent<GameStates>().LevelComplete();
	}

	public void IncTask()
	{
		CompletedTasks += 1;
	}

	///  Paused



	public void PauseBtn()
	{
		// The half-second wait comes before the time scale drops to 0, since WaitForSeconds counts
		// scaled time, and it gives the button sound time to play before the volume is cut.
		StartCoroutine(waitpause());
	}

	public void ResumeBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// Pausing set the volume to 0, so resume restores it from the saved sound choice.
		if (GameManager.Instance.Sounds == 0)
		{
			AudioListener.volume = 0f;
		}
		if (GameManager.Instance.Sounds == 1)
		{
			AudioListener.volume = 1f;
		}
		Time.timeScale = 1f;
		PausePanel.SetActive(false);
	}

	public void NextBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel("LevelsScene");

	}

	public void ReplayBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel("LevelsScene");
	}

	public void MainMenuBtn()
	{

		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		// The time scale is global, so a pause left at 0 would carry into the menu without this.
		Time.timeScale = 1f;
		Application.LoadLevel("MainMenu");
	}

	IEnumerator waitpause()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 0;

		AudioListener.volume = 0;

		PausePanel.SetActive(true);
		Ads();
	}

	public void OKBtn()
	{
		print("Start");

		Time.timeScale = 1f;

		PopUp.SetActive(false);
		GameObject.Find("RCCCanvas").GetComponent<timerscript>().enabled = true;
	}

	public void SoundsOnBtn()
	{
		GameManager.Instance.Sounds = 1;
	}

	public void SoundsOffBtn()
	{
		GameManager.Instance.Sounds = 0;
	}


	public void SteeringControllsBtn()
	{
		// Both control buttons turn accelerometer steering off; this one picks the on-screen
		// wheel, ButtonsControllsBtn the buttons.
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = true;
	}

	public void ButtonsControllsBtn()
	{
		RCC_Settings.instance.useAccelerometerForSteering = false;
		RCC_Settings.instance.useSteeringWheelForSteering = false;
	}

	//Respawn

	public void respawn()
	{
		// index counts destinations reached: at 0 the car returns to StartPoint, otherwise to
		// Destinations[index - 1], so index 2 puts it on the second destination with its rotation.
		if (FindObjectOfType<TestLoopLogicSript>().index == 0)
		{
			FindObjectOfType<RCC_CarControllerV3>().transform.position = StartPoint.position;
			FindObjectOfType<RCC_CarControllerV3>().transform.rotation = StartPoint.rotation;
		}
		else
		{
			GameObject lastDestination = FindObjectOfType<TestLoopLogicSript>().Destinations[FindObjectOfType<TestLoopLogicSript>().index - 1];
			FindObjectOfType<RCC_CarControllerV3>().transform.position = lastDestination.transform.position;
			FindObjectOfType<RCC_CarControllerV3>().transform.rotation = lastDestination.transform.rotation;
		}
	}

	/////////Ads

	void Ads()
	{
		// Each pause steps Counter 0, 1, 2, 3 and back to 0, so the fifth pause calls VungleCall
		// again.
		if (Counter == 0)
		{
			GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().VungleCall();
			Counter = Counter + 1;
		}
		else if (Counter == 1)
		{
			GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().UnityCall();
			Counter++;
		}
		else if (Counter == 2)
		{
			GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().ApplovinCall();
			Counter++;
		}
		else if (Counter == 3)
		{
			GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().ChartboostCall();
			Counter = 0;
		}

	}

}
