/*
 * Spawns chosenEffect at this object's position and rotation, destroys it after loopTimeLimit
 * seconds and starts again, so one copy keeps repeating while the object lives.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class loopScript : MonoBehaviour
{
	public GameObject chosenEffect;
	public float loopTimeLimit=2;
	// Use this for initialization
	void Start () {
		PlayEffect();
	}

	public void PlayEffect()
	{
		StartCoroutine("EffectLoop");
	}

	IEnumerator EffectLoop()
	{
		GameObject effectPlayer = Instantiate(chosenEffect,transform.position,transform.rotation);
		yield return new WaitForSeconds(loopTimeLimit);
		Destroy(effectPlayer);
		PlayEffect();
	}

}
