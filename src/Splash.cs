using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
        // Restores normal time scale and full volume before the menu loads six seconds later.
        Time.timeScale = 1;
        GameManager.Instance.Sounds = 1;
        AudioListener.volume = 1;
		StartCoroutine(Wait());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	IEnumerator Wait()
	{

		yield return new WaitForSeconds(6);
		Application.LoadLevel("MainMenu");
    }
}
