/*
 * Draws star rows in two modes, both reading SaveLevelInformation on the "Saver" object. On a
 * level tile, CreateStar lays out three stars, filled for the saved rating and empty for the rest.
 * On a results board (isUserDefined), Start lights the WonStar children for the last grade and
 * sets the board message.
 */
using UnityEngine;

public class StarManager : MonoBehaviour {

	public GameObject star;

	public float leftMargin,gap;

	public bool isUserDefined;

	// Use this for initialization
	void Start () {
		if(isUserDefined == true)
			PlayerWonStar();
	}

	public void CreateStar(){
		int levelNum = gameObject.GetComponent<LevelInformation>().GetLevelNum();
		int maxLevel = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().GetMaxLevel();

		// Levels beyond the highest cleared get no stars at all.
		if(levelNum > maxLevel) return;

		int worldNum = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().GetWorldNum();
		GameObject s;

		string starsKey = worldNum.ToString() + levelNum.ToString();

		// A level with no stored rating reads 0, so all three stars are drawn empty.
		int starsToBeGenerated = PlayerPrefs.GetInt(starsKey);

		float x= leftMargin + transform.position.x;
		float y = -0.4f + transform.position.y;

		for(int i=1;i<=starsToBeGenerated;i++)
		{

			s = Instantiate(star,new Vector3(x,y,0.0f),transform.rotation) as GameObject;
			s.GetComponent<LevelSpriteChanger>().SetLevelSprite(worldNum);
			s.transform.parent = gameObject.transform;
			x = x + gap;				
		}

		for(int i=starsToBeGenerated+1;i<=3;i++){

			s = Instantiate(star,new Vector3(x,y,0.0f),transform.rotation) as GameObject;
			// Earned stars use the world's sprite, while unearned ones use sprite 5.
			s.GetComponent<LevelSpriteChanger>().SetLevelSprite(5);
			s.transform.parent = gameObject.transform;
			x = x + gap;

		}
	}


	void PlayerWonStar(){

		int numOfWonStars =  GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().GetNumOfStarsWon();
		
		for(int i=1;i<=numOfWonStars;i++)
		{
			string temp = "WonStar" + i.ToString();
			gameObject.transform.FindChild(temp).GetComponent<LevelSpriteChanger>().SetWorldSprite();
		}

		// text is indexed by the star count (0 to 3), and index 4 replaces it on a new best, so
		// the array needs at least five entries.
		gameObject.transform.FindChild("ScoreboardText").GetComponent<TextMesh>().text = text[numOfWonStars];

		if(GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().newHighscore)
		{
			gameObject.transform.FindChild("ScoreboardText").GetComponent<TextMesh>().text = text[4];
		}
	}

	public string[] text;
}
