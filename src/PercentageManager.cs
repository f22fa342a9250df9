/*
 * Shows the completed level count for this world out of 160.
 */
using UnityEngine; 

public class PercentageManager : MonoBehaviour {
	public int worldIndex; 
	// Use this for initialization
	void Start () {
		GameObject goLevelStateSaver = GameObject.FindGameObjectWithTag("Saver"); 
		SaveLevelInformation levelLoader = goLevelStateSaver.GetComponent<SaveLevelInformation>(); 
		// worldIndex is 1-based. If maxLevelCompleted[0] is 9 and worldIndex is 1, the text reads
		// "10/160".
		GetComponent<TextMesh>().text = (levelLoader.maxLevelCompleted[worldIndex-1] + 1).ToString() + "/160"; 
	}
}
