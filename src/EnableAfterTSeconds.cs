/*
 * Turns on this object's SlideInOut component enableAfter seconds after it wakes.
 */
using UnityEngine;

public class EnableAfterTSeconds : MonoBehaviour {

	public float enableAfter;

	void Awake () {
		Invoke("EnableScript", enableAfter);
	}

	private void EnableScript(){
		gameObject.GetComponent<SlideInOut>().enabled = true;
	}
}
