using UnityEngine;

public class LevelSpriteChanger : MonoBehaviour {
	public Sprite[] levels; 
	public bool userDefinedStar; 
	// Use this for initialization
	void Start () {
		SetInitialSprite(); 
	}

	public void SetLevelSprite(int index)
	{
		// Sprite slots start at 1, so index 1 maps to levels[0].
		gameObject.GetComponent<SpriteRenderer>().sprite = levels[index-1];  
	}
	
	public void SetInitialSprite(){
		GameObject goLevelStateSaver = GameObject.FindGameObjectWithTag("Saver"); 
		SaveLevelInformation levelLoader = goLevelStateSaver.GetComponent<SaveLevelInformation>(); 
		
		int i = levelLoader.GetWorldNum(); 
		
		if(userDefinedStar)
			SetLevelSprite(i); 

		else if(gameObject.tag == "Volume")
		{
			// The stored volume state 0 or 1 is shifted to sprite slots 1 and 2.
			// VolumeManager(false) then redraws the icon without toggling the sound.
			SetLevelSprite((int)PlayerPrefs.GetFloat("VolumeStatus", 1) + 1); 
			GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().VolumeManager(false);
		}

		
	}
	public void SetWorldSprite(){
		GameObject goLevelStateSaver = GameObject.FindGameObjectWithTag("Saver"); 
		SaveLevelInformation levelLoader = goLevelStateSaver.GetComponent<SaveLevelInformation>(); 
		
		int i = levelLoader.GetWorldNum(); 
		
		// Sets the sprite to the current world's slot no matter what the flags say.
		SetLevelSprite(i); 
		
		
	}
}
