/*
 * Drives the weather selection screen: Start applies the saved sound choice and sets the time
 * scale to 1, and each weather button records GameManager.Instance.Mode (1 normal, 2 rain, 3 snow)
 * for EnvironmentInstantiate, shows Loading, loads LevelsScene and asks the object tagged Calvario
 * for an ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnvironmentScript : MonoBehaviour
{
    public GameObject Loading;
	public static int Counter = 0;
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
		// The time scale is global across scenes, so this clears any value left by an earlier
		// scene, such as the 0 set while a level is paused.
		Time.timeScale = 1f;
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.P))
		{
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 100);
		}
	}

	public void NormalCityButton()
	{
		Loading.SetActive(true);
        GameManager.Instance.Mode = 1;
		// Application.LoadLevel completes at the end of the frame, so the ad call on the next line
		// still finds the tagged object in this scene.
		Application.LoadLevel("LevelsScene");
		GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().UnityCall();
		
    }

	public void RainCityButton()
	{
		Loading.SetActive(true);
        GameManager.Instance.Mode = 2;
        Application.LoadLevel("LevelsScene");
		GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().UnityCall();
	}

	public void CitySnowBtn()
	{
		Loading.SetActive(true);
        GameManager.Instance.Mode = 3;
        Application.LoadLevel("LevelsScene");
		GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().UnityCall();
	}

	void LoadNextScene()
	{
		Application.LoadLevel("LevelsScene");
	}

	public void BackBtn()
	{
		Application.LoadLevel("MainMenu");
		GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().VungleCall();
	}

}
