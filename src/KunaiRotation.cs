using UnityEngine;

public class KunaiRotation : MonoBehaviour {


	public float xSpeed,ySpeed,zSpeed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Speeds are degrees per second, and scaling by deltaTime keeps the spin rate independent
		// of frame rate.
		transform.Rotate(xSpeed * Time.deltaTime, ySpeed * Time.deltaTime, zSpeed * Time.deltaTime);
	}
}
