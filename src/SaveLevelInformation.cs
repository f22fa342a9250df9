using UnityEngine;
public class SaveLevelInformation : MonoBehaviour {
	public int levelNum; 
	public int[] maxLevelCompleted; 
	public bool debugMode; 
	int worldNum; 
	// Use this for initialization
	int maxLevelNumInWorld; 
	void Awake()
	{
		// Persists as the store for the chosen world, level and progress shared across scenes.
		DontDestroyOnLoad(gameObject); 
	}

	public void SaveLevel(GameObject goLevel)
	{
		levelNum = goLevel.GetComponent<LevelInformation>().GetLevelNum(); 
	}

	public void SaveMaxLevel(int level)
	{
		// worldNum must already be set by SaveWorld, because world 1 maps to slot 0.
		maxLevelCompleted[worldNum-1] = level;  
		PlayerPrefs.SetInt("MaxLevel", level); 

	}

	public void SaveWorld(GameObject goLevel)
	{
		if(goLevel.tag == "World")
		{
			worldNum = goLevel.GetComponent<WorldInformation>().worldNum;  
			
		}
		
	}

	public int GetMaxLevel()
	{
		return maxLevelCompleted[worldNum-1]; 
	}

	public int GetLevelNum()
	{
		return levelNum; 
	}

	public int GetWorldNum()
	{
		return worldNum; 
	}

	public void ToggleVolume()
	{
		AudioSource[] audioArray = GetComponent<InputManager>().GetComponents<AudioSource>(); 
		AudioListener.pause = !AudioListener.pause; 

		if(AudioListener.pause == true)
		{
			if(audioArray.Length > 0)
			{
				for(int i = 0; i < audioArray.Length; i++)
				{
					audioArray[i].volume = 0; 
				}
			}
			
		}
		
		else {
			if(audioArray.Length > 0)
			{
				for(int i = 0; i < audioArray.Length; i++)
				{
					audioArray[i].volume = 1; 
				}
			}
				
		}

	}


	int currentLevel, originalLevel; 


	public void VolumeManager(bool change)
	{
		// Volume cycles through 0, 1 and 2. The icon slot used is the one for the next state: 1
		// becomes 2, 2 becomes 0, 0 becomes 1.
		int volumeStatus = (int)PlayerPrefs.GetFloat("VolumeStatus", 1); 
		currentLevel = originalLevel; 
		if(volumeStatus == 1)
			currentLevel = 2; 
		else if(volumeStatus == 2)
			currentLevel = 0; 
		else if(volumeStatus == 0)
			currentLevel = 1;

		if(change)
		{
			ToggleVolume(); 
			// When changing, the stored state moves forward with wraparound, so 2 goes to 0.
			volumeStatus = (volumeStatus + 1) % 3; 
			PlayerPrefs.SetFloat("VolumeStatus", (float)volumeStatus); 
		}
		 
		
		GameObject goTemp = GameObject.FindGameObjectWithTag("Volume");
		goTemp.GetComponent<LevelSpriteChanger>().SetLevelSprite(currentLevel); 
	}

	


	public bool CanLevelBeLoaded(GameObject goLevel)
	{
		
		int valueOfLevel; 
		if(goLevel.tag == "Level")
		{
			valueOfLevel = goLevel.GetComponent<LevelInformation>().GetLevelNum(); 
			// Each world spans 40 level numbers. With world 2 and 5 completed the limit is 6 + 40
			// = 46.
			maxLevelNumInWorld = (maxLevelCompleted[worldNum-1] + 1) + ((worldNum - 1) * 40); 
			if(debugMode)
			{
				Debug.Log((maxLevelCompleted[worldNum-1] + 1) + "    " + valueOfLevel + "     " + worldNum  + "    " + maxLevelNumInWorld); 
			}
			
			if(valueOfLevel <= maxLevelNumInWorld)
			{
				return true; 
			}
		}
		return false; 
	}

	
}
