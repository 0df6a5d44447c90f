using System.Collections;
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameStates : MonoBehaviour 
{
	public GameObject LevelCompPanel;
	public GameObject LevelFailPanel;

	/// <summary>
	/// Static, so the two-step ad rotation carries over between levels.
	/// </summary>
	private static int Counter = 0;

	private int completeFlag = 0;
	private int failFlag = 0;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	public void LevelComplete()
	{
		StartCoroutine(Waittocomplete());
	}

	public void LevelFail()
	{
		// failFlag makes the fail actions run once per scene even when many collisions call this.
		if (failFlag == 0)
		{
			GameObject.Find("RCCCanvas").GetComponent<timerscript>().enabled = false;
			GameManager.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, "World_01", "Stage_01",
				"Current Level is  " + Application.loadedLevel, 0);
			LevelFailPanel.SetActive(true);
			Handheld.Vibrate();
			Ads();
		}

		failFlag = 1;
	}

	IEnumerator Waittocomplete()
	{
		GameObject.Find("RCCCanvas").GetComponent<timerscript>().enabled = false;
		// Scaled time: if the game is paused at time scale 0 the panel never shows.
		yield return new WaitForSeconds(1f);


		LevelCompPanel.SetActive(true);
		// completeFlag lets coins, ads and analytics run only once per scene; the panel may be shown
		// again.
		if (completeFlag == 0)
		{

			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);
			Ads();
			GameManager.LogProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, "World_01", "Stage_01",
				"Current Level is  " + Application.loadedLevel, 0);
			
			Handheld.Vibrate();
			// Level12, the last, has no level to unlock (opl 12 would index past the twelve level
			// buttons); other levels store their build index in opl only when it is higher.
			if (Application.loadedLevelName != "Level12")
			{
				if (PlayerPrefs.GetInt("opl") < Application.loadedLevel)
				{
					PlayerPrefs.SetInt("opl", Application.loadedLevel);
				}
			}
		}
		completeFlag = 1;
	}

	void Ads()
	{
		if (Counter == 0)
		{
			GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().VungleCall();
			Counter = Counter + 1;
		}
		else if (Counter == 1)
		{
			GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().UnityCall();
			// Alternates between two ad calls, one each time a level ends.
			Counter = 0;
		}
	}

}
