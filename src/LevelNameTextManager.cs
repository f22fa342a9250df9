/*
 * Shows the saved level number plus one, so a stored 0 reads "Lvl: 1".
 */
using UnityEngine; 

public class LevelNameTextManager : MonoBehaviour {
	void Awake(){
		GameObject goLevelStateSaver = GameObject.FindGameObjectWithTag("Saver"); 
		SaveLevelInformation levelLoader = goLevelStateSaver.GetComponent<SaveLevelInformation>();
		GetComponent<TextMesh>().text = "Lvl: " + (levelLoader.GetLevelNum() + 1).ToString();
		
	}
}
