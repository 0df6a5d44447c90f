/*
 * Runs the level select screen: Start unlocks level buttons up to the saved opl value, each LevelN
 * button stores its number in lev, shows Loading and calls Levels after five seconds, and Levels
 * loads the scene whose build index equals lev, so level N must sit at build index N. Back waits
 * the same five seconds, then asks for an ad and loads MainMenu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelsSceneScript : MonoBehaviour
{
	public static int Counter = 0;
	/// <summary>
	/// Set by the button just pressed and read by Levels when the delayed call fires; a second
	/// press within the five seconds replaces it and schedules another call to Levels.
	/// </summary>
	int lev;
	public GameObject[] levels;
	public GameObject Loading;

	void Start()
	{
		
		Time.timeScale = 1f;
		if (GameManager.Instance.Sounds == 0)
		{
			AudioListener.volume = 0f;
		}
		if (GameManager.Instance.Sounds == 1)
		{
			AudioListener.volume = 1f;
		}

		// opl holds the highest build index of a completed level and reads as 0 when never saved,
		// which unlocks only levels[0]; after finishing the level at build index 3, levels[0] to
		// levels[3] become usable, that is levels 1 to 4. levels needs at least opl + 1 entries.
		int opl = PlayerPrefs.GetInt("opl");
		for (int i = 0; i <= opl; i++)
		{
			levels[i].GetComponent<Button>().interactable = true;
		}
	}

	void Update()
	{
		// R clears every PlayerPrefs key, so opl and TotalCoins read as 0 afterwards.
		if (Input.GetKeyDown(KeyCode.R))
		{

			PlayerPrefs.DeleteAll();
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{

			Application.LoadLevel("MainMenu");
		}
	}


	public void Level1()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 1;
		print("Pressed");
		Loading.SetActive(true);
		// Invoke counts scaled time; Start set the time scale to 1, so the five-second delay runs
		// even after arriving from a paused level.
		Invoke("Levels", 5f);
	}

	public void Level2()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 2;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level3()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 3;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level4()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 4;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level5()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 5;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level6()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 6;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level7()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 7;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level8()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 8;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level9()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 9;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level10()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 10;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level11()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 11;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	public void Level12()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		lev = 12;
		Loading.SetActive(true);
		Invoke("Levels", 5f);
	}

	void Levels()
	{
		if (lev == 1)
		{
			print("Loaded");
			SceneManager.LoadScene(1);
		}
		if (lev == 2)
		{
			SceneManager.LoadScene(2);
		}
		if (lev == 3)
		{
			SceneManager.LoadScene(3);
		}
		if (lev == 4)
		{
			SceneManager.LoadScene(4);
		}
		if (lev == 5)
		{
			SceneManager.LoadScene(5);
		}
		if (lev == 6)
		{
			SceneManager.LoadScene(6);
		}
		if (lev == 7)
		{
			SceneManager.LoadScene(7);
		}
		if (lev == 8)
		{
			SceneManager.LoadScene(8);
		}
		if (lev == 9)
		{
			SceneManager.LoadScene(9);
		}
		if (lev == 10)
		{
			SceneManager.LoadScene(10);
		}
		if (lev == 11)
		{
			SceneManager.LoadScene(11);
		}
		if (lev == 12)
		{
			SceneManager.LoadScene(12);
		}
	}

	public void Back()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Loading.SetActive(true);
		Invoke("BackFunction", 5f);
		
	}

	void BackFunction()
	{
		GameObject.FindGameObjectWithTag("Calvario").GetComponent<AdsCallingScript>().VungleCall();
		Application.LoadLevel("MainMenu");
    }
}
