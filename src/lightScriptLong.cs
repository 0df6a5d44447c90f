using UnityEngine;

public class lightScriptLong : MonoBehaviour {

	private bool Impact;
	
	public float Sqr;

	// Use this for initialization
	void Start () {
		Impact = true;
		
		gameObject.GetComponent<Light>().intensity = 5f;

		// Signed square of the start intensity: 5 gives 25.
		Sqr = gameObject.GetComponent<Light>().intensity * gameObject.GetComponent<Light>().intensity * (gameObject.GetComponent<Light>().intensity >= 0 ? 1 : -1);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Impact == true) {				
			
			// At 60 fps each frame removes 60 × 25 × 0.00005 = 0.075.
			gameObject.GetComponent<Light>().intensity -= 1 / Time.deltaTime * Sqr * 0.00005f;
			
			if(gameObject.GetComponent<Light>().intensity <= 0)
			{					
				Destroy(gameObject);
			}
			
			
		}

	}
}
