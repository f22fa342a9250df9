/*
 * Applies the saved volume, 1 if none was stored, to this object's AudioSource on Awake.
 */
using UnityEngine;

public class CheckAudioSetting : MonoBehaviour {

	void Awake () {
		gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeStatus", 1f);
	}
}
