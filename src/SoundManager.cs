/*
 * Plays one of four clips, chosen by a PlayerPrefs counter that advances on each start, so
 * successive loads cycle through clips 0 to 3.
 */
using UnityEngine;


public class SoundManager : MonoBehaviour 
{
	public AudioClip[] clips;
	private AudioSource source;

	void Start()
	{

        source = GetComponent<AudioSource>();
		if (PlayerPrefs.GetInt("Sound") == 0)
		{
			source.clip = clips[0];
			PlayerPrefs.SetInt("Sound", 1);
		}

		else if (PlayerPrefs.GetInt("Sound") == 1)
		{
			source.clip = clips[1];
			PlayerPrefs.SetInt("Sound", 2);
		}

		else if (PlayerPrefs.GetInt("Sound") == 2)
		{
			source.clip = clips[2];
			PlayerPrefs.SetInt("Sound", 3);
		}

		else if (PlayerPrefs.GetInt("Sound") == 3)
		{
			source.clip = clips[3];
			PlayerPrefs.SetInt("Sound", 0);
		}
		// Any other stored value sets no clip; playback starts after 0.1 seconds.
		Invoke ("Method", 0.1f);
	}

	void Method()
	{
		source.Play();
	}
}
