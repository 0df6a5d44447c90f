using UnityEngine;

public class RotateTyre : MonoBehaviour {
	public Vector3 rotation;

	// Update is called once per frame
	void Update () {
		// The rotation is applied every frame, so the spin speed depends on frame rate.
		transform.Rotate(rotation);
	}
}
