using System.Collections;
using UnityEngine;

public class PlayerScript : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// Only prints to the console; the wait just delays the message.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision col)
	{
		if (col.collider.tag == "Rock")
		{
			yield return new WaitForSeconds(0.05f);
			print("Rock Cols");
		}
	}
	IEnumerator OnTriggerEnter(Collider trg)
	{
		if (trg.gameObject.tag == "Dest")
		{
			yield return new WaitForSeconds(0.5f);
			print(trg.gameObject.name);
		}
	}
}
