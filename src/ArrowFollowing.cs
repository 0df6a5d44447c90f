using UnityEngine;

public class ArrowFollowing : MonoBehaviour {

   private Transform Direction;
	
	// Update is called once per frame
	void Update () {
		// Searched every frame, so a replaced "Dest" object is still followed; if none exists,
		// this throws.
		Direction = GameObject.FindGameObjectWithTag ("Dest").transform;
		
		
		gameObject.transform.LookAt (Direction);
	}
}
