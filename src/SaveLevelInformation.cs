/*
 * Persists across scenes and holds the player's progress and sound state. SaveMaxLevel writes to
 * the current world's slot and to PlayerPrefs. ToggleVolume flips the global audio pause and
 * matches this object's audio source volumes to it.
 */
using UnityEngine;
public partial class SaveLevelInformation : MonoBehaviour {
	public bool debugMode; 
	// Use this for initialization
	int maxLevelNumInWorld; 
	void Awake()
	{
		DontDestroyOnLoad(gameObject); 
	}

	public void SaveMaxLevel(int level)
	{
		// The world number is 1-based, so world 2 writes maxLevelCompleted[1].
		maxLevelCompleted[worldNum-1] = level;  
		PlayerPrefs.SetInt("MaxLevel", level); 

	}

	public int GetLevelNum()
	{
		return levelNum; 
	}

	public void ToggleVolume()
	{
		AudioSource[] audioArray = GetComponent<InputManager>().GetComponents<AudioSource>(); 
		// AudioListener.pause is global, and each source on this object is set to volume 0 or 1 to
		// match.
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


	
}
