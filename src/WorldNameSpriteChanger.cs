/*
 * Labels this TextMesh with the name for the world saved in SaveLevelInformation, indexing
 * worldNames with the 1-based worldNum.
 */
using UnityEngine;

public class WorldNameSpriteChanger : MonoBehaviour {


	public string[] worldNames;

	// Use this for initialization
	void Start () {
	
		GameObject levelStateSaver = GameObject.FindGameObjectWithTag("Saver");
		
		int worldNum = levelStateSaver.GetComponent<SaveLevelInformation>().worldNum;
		
		gameObject.GetComponent<TextMesh>().text = worldNames[worldNum-1];
	}
	

}
