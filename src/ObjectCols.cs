/*
 * Fails the level a tenth of a second after this object hits anything tagged Terrain or Rock or
 * enters a Water trigger, by calling GameStates.LevelFail on RCCCanvas.
 */
using System.Collections;
using UnityEngine;

public class ObjectCols : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	IEnumerator OnCollisionEnter(Collision col)
	{
		if (col.collider.tag == "Terrain" || col.collider.tag == "Rock")
		{
			yield return new WaitForSeconds(0.1f);
			GameObject.Find("RCCCanvas").GetComponent<GameStates>().LevelFail();
		}

	}

	IEnumerator OnTriggerEnter(Collider trig)
	{
		if (trig.gameObject.tag == "Water")
		{
			yield return new WaitForSeconds(0.1f);
			GameObject.Find("RCCCanvas").GetComponent<GameStates>().LevelFail();
		}
	}

}
