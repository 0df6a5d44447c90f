using UnityEngine;
	
public class lightScript : MonoBehaviour {
	
	private bool Impact;

	public float Sqr;

	// Use this for initialization
	void Start () {

		Impact = true;

		gameObject.GetComponent<Light>().intensity = 7f;


		// Signed square of the start intensity: 7 gives 49.
		Sqr = gameObject.GetComponent<Light>().intensity * gameObject.GetComponent<Light>().intensity * (gameObject.GetComponent<Light>().intensity >= 0 ? 1 : -1);
	}
	
	// Update is called once per frame
	void Update () {

				if (Impact == true) {				

			// Each second removes 49 × 0.36 ≈ 17.6, so the flash lasts about 0.4 s at any frame rate.
			gameObject.GetComponent<Light>().intensity -= Time.deltaTime * Sqr * 0.36f;
						
					if(gameObject.GetComponent<Light>().intensity <= 0)
					{					
						Destroy(gameObject);
					}


				}

	
}
}
