using UnityEngine;

public class WorldNameSpriteChanger : MonoBehaviour {


	public string[] worldNames;

	// Use this for initialization
	void Start () {
	
		GameObject wrldNum = GameObject.FindGameObjectWithTag("Saver");
		
		int temp = wrldNum.GetComponent<SaveLevelInformation>().worldNum;
		
		// worldNames is indexed from world 1, so it needs one entry per world.
		gameObject.GetComponent<TextMesh>().text = worldNames[temp-1];
	}
	

}
