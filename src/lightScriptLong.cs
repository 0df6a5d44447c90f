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
			
			// Each second removes 25 × 0.18 = 4.5, so the flash lasts about 1.1 s at any frame rate.
			gameObject.GetComponent<Light>().intensity -= Time.deltaTime * Sqr * 0.18f;
			
			if(gameObject.GetComponent<Light>().intensity <= 0)
			{					
				Destroy(gameObject);
			}
			
			
		}

	}
}
