/*
 * Fills this object's TextMesh, chosen by the object's name, with a time from
 * SaveLevelInformation.GetTime formatted as minutes and seconds.
 */
using UnityEngine;

public class GetTimer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		SaveLevelInformation saverRef = GameObject.FindGameObjectWithTag ("Saver").GetComponent<SaveLevelInformation> ();
		if (gameObject.name == "Gold") {
			// GetTime takes 3 for gold, 2 for silver, 1 for bronze and 4 for the time left.
			gameObject.GetComponent<TextMesh> ().text = intToTime (saverRef.GetTime (3));
		} else if (gameObject.name == "Silver") {
			gameObject.GetComponent<TextMesh> ().text = intToTime (saverRef.GetTime (2));
		} else if (gameObject.name == "Bronze") {
			gameObject.GetComponent<TextMesh> ().text = intToTime (saverRef.GetTime (1));
		} else if (gameObject.name == "TimeTaken") {
			gameObject.GetComponent<TextMesh> ().text = intToTime (saverRef.GetTime (4));
			
		}
	}
	
	/// <summary>
	/// Splits whole seconds into two-digit minutes and seconds: 125 gives 02:05. Minutes are not
	/// capped, so 6000 gives 100:00.
	/// </summary>
	private string intToTime(int time) {
		string minutes = NormalizeTime (time / 60);
		string secs = NormalizeTime (time % 60);
		return minutes + ":" + secs;
	}
	
	private string NormalizeTime(int temp) {
		if (temp < 10) {
			return "0" + temp.ToString();
		} else {
			return temp.ToString();
		}
	}
}
