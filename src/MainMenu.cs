/*
 * Runs the main menu: Update keeps the listener volume and the sound toggle in step with
 * GameManager.Instance.Sounds on every frame, and the buttons open store or privacy pages, load
 * CarSelection or quit.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
	public GameObject SoundOnBtn;
	public GameObject SoundOffBtn;

	// Use this for initialization
	void Start () {

		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{

			Application.Quit();
		}
		// The visible button always offers the other state: muted shows SoundOnBtn, sound on shows
		// SoundOffBtn; SoundsOn and SoundsOff only change Sounds and leave the next frame to
		// update the view.
		if (GameManager.Instance.Sounds == 0)
		{
            AudioListener.volume = 0f;
			SoundOffBtn.SetActive(false);
			SoundOnBtn.SetActive(true);

		}
		if (GameManager.Instance.Sounds == 1)
		{
            AudioListener.volume = 1f;
			SoundOffBtn.SetActive(true);
            SoundOnBtn.SetActive(false);

		}
	}

	public void PrivacyButton()
	{
		Application.OpenURL("http://studio.example/privacy.html");
	}

	public void PlayBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel("CarSelection");
	}
	public void RateUs()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.uphill.mountain.hill.climb.car.racing.simulator");
	}

	public void MoreFun()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.uphill.mountain.hill.climb.car.racing.simulator");
    }

	public void Exit()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
        Application.Quit();
	}

    public void SoundsOn()
    {
      GameManager.Instance.Sounds = 1;
    }

    public void SoundsOff()
    {
        GameManager.Instance.Sounds = 0;
    }





}
