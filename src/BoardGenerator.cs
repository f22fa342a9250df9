using UnityEngine;
using System.Collections.Generic;

// generates the blocked tiles
// generates levels when in worldscene
// controls the speed of rotation of the blocked tiles

public class BoardGenerator : MonoBehaviour {
	public GameObject tilePrefab; // the prefab of used for both blocked and open tiles
	public Vector2 tileSize; // tile size

	/// <summary>
	/// these parameters are used when the world is loaded
	/// </summary>
	/// 
	public float gapBetweenTiles; // gap between level tiles
	public int noOfColumns; // number of columns of bundles of levels (bundle size = noOfRows * noOfColumns)
	public int noOfRows; // number of rows

	private Vector2 tileSpawnPosition;
	private GameObject levelStateSaver;
	private Vector3[,] tileLocation; // tile positions handed over to brainOfGame
	public GameObject[] levelsObj;
	public int worldIndex;
	public float offset; // used to shift the entire level generation slightly down
	private int indexOfTile;
	private Vector2 tempPos;
	private int genIndex;
	private Vector2[] levelLocations; // used to instantiate the levels properly after camera zooming
	private int maxLevelCompletedIndex;

	// those above this comment are generic parameters

	/// <summary>
	/// these parameters are used when the level is loaded
	/// </summary>
	/// 

	List<int> blockedTilesIndexes = new List<int>();
	public float timeInterval; // time interval between rotations of tiles

	// Use this for initialization
	void Start () {
		BrainOfGame bgScript = gameObject.GetComponent<BrainOfGame>();
		if(Application.loadedLevelName == "World"){
			// This runs on every Start in the World scene, dividing the inspector value by 10.
			gapBetweenTiles = gapBetweenTiles/10f;  // for better appearance of levels in the worldScene
			levelStateSaver = GameObject.FindGameObjectWithTag ("Saver");
			worldIndex = levelStateSaver.GetComponent<SaveLevelInformation> ().worldNum; // world index selected

			// calculate the gap length between two consecuitive buldles of levels after camera zooming
			Vector2 tempStartPos = Camera.main.ScreenToWorldPoint(new Vector2(0,0));
			Vector2 tempEndPos = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width,0));
			// This is the visible world width, so each bundle is placed one full screen to the
			// right of the previous one.
			float gapLength = tempEndPos.x-tempStartPos.x; 
		
			// worldNum is 1-based, so world 1 reads element 0.
			maxLevelCompletedIndex = levelStateSaver.GetComponent<SaveLevelInformation> ().maxLevelCompleted[worldIndex-1];
			indexOfTile = -1;
			genIndex = 0;
			float waitTime = 0f;
			levelLocations = new Vector2[levelsObj.Length];
			// generate levels
			for(int currentBundle=0;currentBundle<levelsObj.Length/(noOfRows*noOfColumns);currentBundle++){
				// This finds the first tile centre so the grid is centred on x = 0. With tile
				// width 1 and gap 0.25, 3 columns give x of -1.25, 0 and 1.25. With 4 columns they
				// give -1.875, -0.625, 0.625 and 1.875.
				tileSpawnPosition.x = noOfColumns/2*(tileSize.x+gapBetweenTiles) - gapLength*currentBundle ;
				tileSpawnPosition.y = noOfRows/2*(tileSize.y+gapBetweenTiles);
				
				tileSpawnPosition.x += noOfColumns%2==0 ? -1*gapBetweenTiles/2: tileSize.x/2;
				tileSpawnPosition.y += noOfRows%2==0 ? -1*gapBetweenTiles/2: tileSize.y/2;
				
				tileSpawnPosition -= new Vector2 (tileSize.x/2, tileSize.y/2);
				tileSpawnPosition.x *= -1;
				for (int rows = 0;rows<noOfRows; rows++) {
					
					tempPos = new Vector2(tileSpawnPosition.x , tileSpawnPosition.y - (tileSize.y+gapBetweenTiles)*rows); 
					
					for(int column=0;column < noOfColumns ; column ++){
						tempPos = new Vector2(tileSpawnPosition.x + (tileSize.x+gapBetweenTiles)*column , tempPos.y);
						indexOfTile ++;
						levelLocations[indexOfTile] = tempPos;
						// CreateLevel reads and then increments genIndex, so the staggered calls
						// build levels in the same order their locations were stored.
						Invoke("CreateLevel",waitTime);  // delayed generation for allowing the camera to zoom out
						waitTime += 0.01f; // gap between calls of each level generation function
					}
					}
			}




		// loading of level is triggered
		}else if (Application.loadedLevelName == "GamePlay"){


			// This overrides the inspector value for the gameplay board.
			gapBetweenTiles = 0.25f;  // for a perfect appearance

			levelStateSaver = GameObject.FindGameObjectWithTag ("Saver");
			noOfRows = levelStateSaver.GetComponent<SaveLevelInformation> ().numOfRows; // noOfRows are fixed here
			noOfColumns = levelStateSaver.GetComponent<SaveLevelInformation> ().numOfColumns; // noOfColumns are fixed here 
			
			// get the blockedTileIndexes 
			int noOfBlockedTiles = levelStateSaver.GetComponent<SaveLevelInformation> ().blockedNodes.Length;
			// blockedNodes holds flat row-major tile indices, which are matched against
			// indexOfTile below.
			for(int i =0;i < noOfBlockedTiles;i++){
				// this blockedTilesIndexes are used to decide which tiles are to be blocked
				blockedTilesIndexes.Add(levelStateSaver.GetComponent<SaveLevelInformation> ().blockedNodes[i]);
			}
			
			// calculations for correct positioning of the board in middle of the screen
			tileSpawnPosition.x = noOfColumns/2*(tileSize.x+gapBetweenTiles);
			tileSpawnPosition.y = noOfRows/2*(tileSize.y+gapBetweenTiles);
			
			tileSpawnPosition.x += noOfColumns%2==0 ? -1*gapBetweenTiles/2: tileSize.x/2;
			tileSpawnPosition.y += noOfRows%2==0 ? -1*gapBetweenTiles/2: tileSize.y/2;
			
			tileSpawnPosition -= new Vector2 (tileSize.x/2, tileSize.y/2);
			tileSpawnPosition.x *= -1;
			tileSpawnPosition.y -=  offset;
			// those above are for calclulations of correct positioning of the board 

			GameObject[] realTiles = new GameObject[noOfRows * noOfColumns];  // array to hold onto the tiles generated
			int[,] dummyArrayHolder = new int[noOfRows, noOfColumns]; // temporary holder used to set indexes of tiles

			tileLocation = new Vector3[noOfRows, noOfColumns]; 

		// Tiles are numbered row by row, so a tile's index equals rows*noOfColumns+column. The
		// neighbour pass relies on this.
		indexOfTile = -1; // this starts from 0 and its indexes are to be used to identify a tile
		for (int rows = 0;rows<noOfRows; rows++) {

			
			tempPos = new Vector2(tileSpawnPosition.x , tileSpawnPosition.y - (tileSize.y+gapBetweenTiles)*rows); 
			
			for(int column=0;column < noOfColumns ; column ++){
					indexOfTile ++;
				tempPos = new Vector3(tileSpawnPosition.x + (tileSize.x+gapBetweenTiles)*column , tempPos.y , 0);
				realTiles[indexOfTile] = Instantiate (tilePrefab ,tempPos , transform.rotation) as GameObject;
					
					// below we assign blocked tags to those idexes to which are flagged as true
					if(blockedTilesIndexes.Contains(indexOfTile)){
					// BlockRotator finds blocked tiles by this tag.
					realTiles[indexOfTile].tag = "BlockedTile";
					}else{
						realTiles[indexOfTile].tag = "Tile";
					}

				tileLocation[rows,column] = tempPos;

					if(blockedTilesIndexes.Contains(indexOfTile)){
						realTiles[indexOfTile].GetComponent<TileInfo>().SetTileAsBlocked();
						// In the neighbour lists, -1 marks both a blocked tile and a position off
						// the board.
						dummyArrayHolder[rows,column] = -1; // as we need only open tiles for our game we put -1 index for other tiles
					}else{
						dummyArrayHolder[rows,column] = indexOfTile; // for open tiles we put the actual indexes
					}

				realTiles[indexOfTile].GetComponent<TileInfo>().SetIndex(indexOfTile);
				realTiles[indexOfTile].transform.parent = transform;
				// After parenting, tempPos is reapplied as a position relative to this object.
				realTiles[indexOfTile].transform.localPosition = tempPos;
			}
			}
				// This is a separate pass because the tiles below and to the right must already be
				// filled in dummyArrayHolder.
				for (int rows = 0;rows<noOfRows;rows++){
					for(int column = 0; column < noOfColumns ; column++){
					
					int tempUp,tempDown,tempLeft,tempRight;
					// the below calculations are made sure to be free from exceptions when the tiles at edges are initialized
					tempUp = (rows == 0 ? -1 : dummyArrayHolder[rows-1,column]);
					tempDown = (rows == noOfRows-1 ? -1 : dummyArrayHolder[rows+1,column]);
					tempLeft = (column == 0 ? -1 : dummyArrayHolder[rows,column-1]);
					tempRight = (column == noOfColumns-1 ? -1 : dummyArrayHolder[rows,column+1]);
					
					realTiles[rows*noOfColumns+column].GetComponent<TileInfo>().InitializeNeighbours(tempUp,tempDown,tempLeft,tempRight);
					bgScript.FillNeighbourArray(rows*noOfColumns+column,tempUp,tempDown,tempLeft,tempRight);
					
				}
			}
			gameObject.GetComponent<BrainOfGame>().CopyArray(tileLocation);
			gameObject.GetComponent<BrainOfGame>().CopyArray(dummyArrayHolder);
			
		
			// rotate the tiles with a certain time interval
			InvokeRepeating ("BlockRotator", 0f, timeInterval);
			



		}
		



	}

	/// <summary>
	/// These functions below are called when a level is loaded
	/// </summary>
	/// 

	void CreateLevel(){
		GameObject tempLevel = Instantiate (levelsObj[genIndex], levelLocations[genIndex], transform.rotation)as GameObject;
		tempLevel.GetComponent<LevelInformation> ().levelNum = genIndex;
		// draw the stars won on this level
		tempLevel.GetComponent<StarManager> ().CreateStar ();

		// here while generating we gray or color according to player status
		tempLevel.GetComponent<LevelInformation> ().SetLock ();
		// change the colour of sprite
		tempLevel.GetComponent<LevelSpriteChanger> ().SetLevelSprite (worldIndex);
		// setting the levelNo
		tempLevel.transform.Find ("LevelNumber").gameObject.GetComponent<TextMesh> ().text = (genIndex + 1).ToString ();

		// this is so that the first unlocked level is rotating , for a beautiful looking rotating effect
		if(genIndex == maxLevelCompletedIndex+1){
			tempLevel.GetComponent<ZoomInOut>().loop = true;
		}

		genIndex ++;
	
	}

	/// <summary>
	/// The level is placed at this object's position, not on the grid.
	/// </summary>
	public GameObject GenerateLevel(int index){ // used to generate a level (tut level is the only one which uses this)
		GameObject temp = Instantiate (levelsObj[index] ,transform.position ,transform.rotation) as GameObject;
		temp.GetComponent<LevelInformation>().levelNum = index;
		return temp;
	}

	// helper function which calls rotate from the RandomRotator script
	void BlockRotator(){
		
		GameObject[] temp = GameObject.FindGameObjectsWithTag ("BlockedTile");
		// With no blocked tiles, the method returns here so an empty array is never indexed.
		if (temp.Length == 0) {
			return;
		}
		// The integer Random.Range excludes its upper bound, so every blocked tile can be picked.
		temp [Random.Range (0, temp.Length)].GetComponent<RandomRotator>().RotateSquare ();
	}
}
