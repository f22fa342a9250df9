/*
 * Plays the logo clip on start, then loads the MainMenu scene once the clip's length has elapsed.
 */
using UnityEngine;

public class SplashScreenManager : MonoBehaviour {

	public AudioClip logoSound;
	public float logoTime = 0.0f;

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().PlayOneShot(logoSound);
		Invoke("LoadGame",logoSound.length);
	}
	
	void LoadGame(){
		Application.LoadLevel("MainMenu");
	}
}
