/*
 * Keeps the chosen world and level, plus the player's progress, alive across scene loads through
 * DontDestroyOnLoad, and mirrors that progress to PlayerPrefs. The world screen calls SaveWorld
 * and then SaveLevel, which copies the board layout out of LevelInformation. LevelCompleted later
 * reads the Timer's remaining time, grades it as 0 to 3 stars and stores the best grade per level.
 * worldNum is 1-based and indexes maxLevelCompleted and timeLimit as worldNum-1, so most getters
 * need it set first. The volume toggle is also kept here and pushed to several tagged audio
 * sources.
 */
using UnityEngine;

public partial class SaveLevelInformation : MonoBehaviour {

	//Level Information
	public int levelNum;
	public int[] blockedNodes;
	public int numOfSteps;
	public int numOfRows;
	public int numOfColumns;
	public int startingPosition;


	//World Information
	public int worldNum;
	/// <summary>
	/// One entry per world holding the highest level index cleared, or -1 when none is cleared. It
	/// is sized to 4 in Start.
	/// </summary>
	public int[]  maxLevelCompleted;

	float timeLeft = 0.0f;

	public float volumeStatus;

	int starsWon;

	int gTime,sTime,bTime;

	/// <summary>
	/// Indexed by worldNum-1. The same value feeds both the countdown through GetTimeLimit and the
	/// star thresholds in LevelCompleted.
	/// </summary>
	public float[] timeLimit;

	/// <summary>
	/// Mirrors the persisted "Counter" key, which goes up by one on each completed level.
	/// </summary>
	public int ctr;

	public bool newHighscore;

	// Use this for initialization
	void Start () {

		maxLevelCompleted = new int[4];

		maxLevelCompleted[0] = PlayerPrefs.GetInt("World1LevelCompleted",-1);
		maxLevelCompleted[1] = PlayerPrefs.GetInt("World1Leve2Completed",-1);
		maxLevelCompleted[2] = PlayerPrefs.GetInt("World1Leve3Completed",-1);
		maxLevelCompleted[3] = PlayerPrefs.GetInt("World1Leve4Completed",-1);
		DontDestroyOnLoad(transform.gameObject);

		ctr = PlayerPrefs.GetInt("Counter",0);
	}


	//It saves the level once it has been selected for play from the world screen
	public void SaveLevel(GameObject level){

		newHighscore = false;
		this.levelNum = level.GetComponent<LevelInformation>().GetLevelNum();
		this.numOfRows = level.GetComponent<LevelInformation>().GetNumOfRows(worldNum);
		this.numOfColumns = level.GetComponent<LevelInformation>().GetNumOfColumns(worldNum);
		this.startingPosition = level.GetComponent<LevelInformation>().GetStartingPosition(worldNum);
		blockedNodes = new int[level.GetComponent<LevelInformation>().GetBlockedArraySize(worldNum)];
		level.GetComponent<LevelInformation>().CopyArray(blockedNodes,worldNum);
		// Every unblocked cell counts as a step, so a 4x5 board with 3 blocked nodes gives 20 - 3
		// = 17.
		this.numOfSteps = numOfRows * numOfColumns - blockedNodes.Length;
	}

	//it saves the world number given to it
	public void SaveWorld(GameObject world){
		this.worldNum = world.GetComponent<WorldInformation>().GetWorldNum();
	}

	public int GetWorldNum(){
		return worldNum;
	}

	/// <summary>
	/// Indexes 1 to 3 return the star thresholds from lowest to highest, 4 returns the remaining
	/// time truncated, and any other index returns 0.
	/// </summary>
	public int GetTime(int index){

		switch(index){
		case 1:
			return bTime;
		case 2:
			return sTime;
		case 3:
			return gTime;
		case 4:
			return (int)timeLeft;
		default:
			return 0;

		}
	}

	public int GetNumOfStarsWon(){
		return starsWon;
	}

	public void LevelCompleted(){

		ctr = PlayerPrefs.GetInt("Counter",0);
		ctr += 1;
		PlayerPrefs.SetInt("Counter",ctr);
		// The record only ever rises, so replaying an earlier level leaves it unchanged.
		maxLevelCompleted[worldNum-1] = Mathf.Max(levelNum,maxLevelCompleted[worldNum-1]);
		PlayerPrefs.SetInt("World1LevelCompleted",maxLevelCompleted[0]);
		PlayerPrefs.SetInt("World1Leve2Completed",maxLevelCompleted[1]);
		PlayerPrefs.SetInt("World1Leve3Completed",maxLevelCompleted[2]);
		PlayerPrefs.SetInt("World1Leve4Completed",maxLevelCompleted[3]);
		// Stopping first freezes the countdown, so the value read next is the one that gets
		// graded.
		GameObject.FindGameObjectWithTag("Timer").GetComponent<TimerManager>().StopTimer();

		// The timer counts down, so more time left earns more stars.
		timeLeft = GameObject.FindGameObjectWithTag("Timer").GetComponent<TimerManager>().GetTimer();


		float maxTime =  timeLimit[worldNum-1];

		// Example: maxTime 60 gives thresholds 6, 30 and 45. A timeLeft of 40.7 truncates to 40,
		// which passes 30 but not 45, so 2 stars.
		bTime = (int)(maxTime * 0.1f);
		sTime = (int)(maxTime * 0.5f);
		gTime = (int)(maxTime * 0.75f);

		if((int)timeLeft >= gTime)
			starsWon = 3;
		else if((int)timeLeft >= sTime)
			starsWon = 2;
		else if((int)timeLeft >= bTime)
			starsWon = 1;
		else
			starsWon = 0;
			

		GameObject t = GameObject.FindGameObjectWithTag("TimeHolder");

		t.transform.position = new Vector3(t.transform.position.x,t.transform.position.y,0.0f);

		// The key is the world digits followed by the level digits, so world 2 level 5 gives "25".
		// StarManager.CreateStar builds the same key.
		string starsKey = worldNum.ToString() + levelNum.ToString();

		// The default of 10 is above any grade (0 to 3), so a level with no stored rating never
		// raises newHighscore.
		int prevHighscore = PlayerPrefs.GetInt(starsKey,10);

		if(prevHighscore < starsWon)
		{
			newHighscore = true;
		}

		// Written on a first clear or a better result, so a worse replay keeps the stored rating.
		if(prevHighscore == 10 || prevHighscore < starsWon)
			PlayerPrefs.SetInt(starsKey,starsWon);

	}

	public bool CanLevelBeLoaded(GameObject level){
		int temp = level.GetComponent<LevelInformation>().levelNum;

		// Levels unlock one past the highest cleared. With nothing cleared (-1), only level 0 can
		// be loaded.
		if(temp <= maxLevelCompleted[worldNum-1]+1)
			return true;
		else
			return false;
	}

	public int GetMaxLevel(){
		return maxLevelCompleted[worldNum-1];
	}

	public bool CanAddSolver(){
		// True when the current level is at or beyond the world's record, as opposed to a replay
		// of an older level. SolverManager.AddSolver relies on this to count only such clears.
		if(levelNum >= maxLevelCompleted[worldNum-1])
			return true;
		else
			return false;
	}

	public bool isFirstTimer(){
		// Only the first level of world 1, with no world-1 progress stored.
		if(worldNum == 1 && levelNum == 0 && maxLevelCompleted[worldNum-1] == -1)
			return true;
		else
			return false;
	}

	public float GetTimeLimit(){
		return timeLimit[worldNum-1];
	}

	public void VolumeManager(bool isClicked){



		// Reads the stored value on each call, and the default 1 means sound on. A click flips it
		// between 0 and 1. A call with false just reapplies the stored value.
		volumeStatus = PlayerPrefs.GetFloat("VolumeStatus",1.0f);

		if(isClicked)
		{
			if(volumeStatus == 0.0f)
			{
				volumeStatus = 1.0f;
			}
			else
			{
				volumeStatus = 0.0f;
			}
		}

		PlayerPrefs.SetFloat("VolumeStatus",volumeStatus);

		// The sprite index is 1 when muted and 2 when sound is on.
		GameObject.FindGameObjectWithTag("Volume").GetComponent<LevelSpriteChanger>().SetLevelSprite(((int)volumeStatus)+1);


		
		// Each audio source is optional, and a tag that finds no object is skipped.
		if(GameObject.FindGameObjectWithTag("InputManager")){

			GameObject.FindGameObjectWithTag("InputManager").GetComponent<AudioSource>().volume = volumeStatus;
		}
		if(GameObject.FindGameObjectWithTag("MusicPlayer")){

			GameObject.FindGameObjectWithTag("MusicPlayer").GetComponent<AudioSource>().volume = volumeStatus;
		}
		if(GameObject.FindGameObjectWithTag("Brain")){

			GameObject.FindGameObjectWithTag("Brain").GetComponent<AudioSource>().volume = volumeStatus;
		}
	}
}
