using UnityEngine;

//If there is no internet, move the camera back to the origin
public class CameraCorrector : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only resets the position when the device reports no network.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			transform.position = new Vector3(0, 0, -10);
		}
	}
}
