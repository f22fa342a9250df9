/*
 * Runs one puzzle level in which a path of player tiles must cover exactly numOfSteps cells,
 * starting at startPosition. Start reads the board size and level data from the Saver object. The
 * graph, both CopyArray overloads and the neighbour array must be filled before
 * PlacePlayerOnStartingPosition lays the first tile, because CreatePlayerTile reads
 * positionMatrix. TouchTile extends the path to a neighbouring free tile or cuts it back to a
 * touched player tile, keeping tileMatrix and the playerOnPath stack in step, and CheckWin ends
 * the level when the tile count reaches numOfSteps. DisplayPath instead finds a full path by
 * depth-first search and replays it tile by tile.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BrainOfGame : MonoBehaviour {

	//Prefabs
	public GameObject[] playerPrefab;
	public GameObject playerTileHolderPrefab;
	private GameObject playerTileHolder;
	public GameObject afterWin;


	//Public References
	private GameObject levelStateSaver;
	/// <summary>
	/// Cell state by row and column: a free tile holds its own index, a cell under a player tile
	/// holds 0, and TouchTile never moves onto -1 or -2.
	/// </summary>
	public int[,] tileMatrix;
	public Vector3[,] positionMatrix;

	/// <summary>
	/// Nodes of the current depth-first search with the start at the bottom; after a successful
	/// search it holds the found path with its end on top.
	/// </summary>
	private Stack<int> path = new Stack<int>();
	/// <summary>
	/// Adjacency matrix indexed by tile index, where 1 marks an edge from a non-block tile to one
	/// of its listed neighbours.
	/// </summary>
	private int[,] graphOfTiles;
	/// <summary>
	/// Number of nodes on path during a search; the search succeeds when it reaches numOfSteps, so
	/// the start tile counts as one.
	/// </summary>
	private int ctr;
	private bool breakFromAllRecursions;
	private bool pathFound;
	private int noOfRows;
	private int noOfColumns;
	private int startPosition;
	private int worldNum;
	private int numOfSteps;
	private int totalTiles;
	/// <summary>
	/// Placed player tiles with the last placed on top, so its order mirrors the path the player
	/// drew.
	/// </summary>
	private Stack<GameObject> playerOnPath = new Stack<GameObject>();
	/// <summary>
	/// Counts placed tiles including the start tile, so it compares directly with numOfSteps.
	/// </summary>
	private int movesMadeByPlayer;
	bool isInputEnabled = true;
	/// <summary>
	/// xco, yco and connection hold, for each solver step, the row, column and connector direction
	/// that PathGenerator places; genIndex is the next entry to use.
	/// </summary>
	private int[] xco;
	private int[] yco;
	private int[] connection;
	private int genIndex;
	/// <summary>
	/// For each tile index, slots 0 to 3 hold the top, bottom, left and right neighbour index.
	/// </summary>
	private int[,] neighbourArray;
	/// <summary>
	/// Set once the solver runs; from then on TouchTile and DisplayPath do nothing.
	/// </summary>
	private bool isSolverUsed;

	public bool playerWonGame;
	public AudioClip winSound;
	public AudioClip playerPlaceSound;

	void Start() {

		levelStateSaver = GameObject.FindGameObjectWithTag ("Saver");
		noOfRows = levelStateSaver.GetComponent<SaveLevelInformation>().numOfRows;
		noOfColumns = levelStateSaver.GetComponent<SaveLevelInformation>().numOfColumns;
		startPosition = levelStateSaver.GetComponent<SaveLevelInformation>().startingPosition;
		numOfSteps = levelStateSaver.GetComponent<SaveLevelInformation>().numOfSteps;
		totalTiles = noOfRows * noOfColumns;
		worldNum = levelStateSaver.GetComponent<SaveLevelInformation>().worldNum;


		graphOfTiles = new int[(noOfRows * noOfColumns), (noOfRows * noOfColumns)];
		tileMatrix = new int[noOfRows, noOfColumns];
		positionMatrix = new Vector3[noOfRows, noOfColumns];
		neighbourArray = new int[totalTiles, 4];

		ctr = 0;

		gameObject.GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("VolumeStatus", 1f);

	}

	//Fill the graph with 1 between 2 nodes, which are connected
	public void FillGraph(GameObject tile){
		TileInfo tileRef = tile.GetComponent<TileInfo> ();
		int index = tileRef.index;
		int noOfNeighbours = tileRef.neighbours.Length;
		int neighbour;
		// Block tiles get no outgoing edges.
		if (!tileRef.isBlock) {
			for (int i = 0; i < noOfNeighbours; i++) {
				neighbour = tileRef.neighbours [i];
				if (neighbour != -1) {
					graphOfTiles [index, neighbour] = 1;
				}
			}
		}
	}

	//Find Path from starting node to all other nodes layer by layer till
	//path of len = numOfSteps is found, then break all recursions
	private void FindPathUsingGraph(int currentNode) {
		// Depth-first search: push the node, and if path now holds numOfSteps nodes, stop and
		// leave it on the stack. Otherwise try each tile index in ascending order that has an edge
		// and is not on path. The flag makes every caller return at once without popping, while a
		// dead end pops itself so its parent tries the next neighbour.
		path.Push (currentNode);
		ctr++;
		if (ctr == numOfSteps) {
			breakFromAllRecursions = true;
			return;
		}
		for (int i = 0; i < totalTiles; i++) {
			// path.Contains scans the whole stack, which keeps each node on the path at most once.
			if ((graphOfTiles [currentNode, i] == 1) && (!path.Contains (i))) {
				FindPathUsingGraph (i);
			}
			if(breakFromAllRecursions){
				return;
			}
		}
		path.Pop ();
		ctr--;
	}

	//Find path using the original 2-D matrix with DFS algo
	private void FindPathUsingMatrix(int currentNode) {
		// Same search driven by tileMatrix instead of the graph: a cell value is taken as that
		// neighbour's index, -1 stands for off the board, and neighbours are visited top, bottom,
		// left, right in that order.
		if (currentNode == -1 || path.Contains (currentNode) || pathFound) {
			return;
		}
		path.Push (currentNode);
		ctr++;
		if (ctr == numOfSteps) {
			pathFound = true;
			return;
		}
		int top;
		int bottom;
		int left;
		int right;

		// Index to cell: with 4 columns, index 9 is row 2, column 1.
		int row = currentNode / noOfColumns;
		int col = currentNode % noOfColumns;

		if (row == 0) {
			top = -1;
		} else {
			top = tileMatrix [row - 1, col];
		}
		if (row == noOfRows - 1) {
			bottom = -1;
		} else {
			bottom = tileMatrix [row + 1, col];
		}
		if (col == 0) {
			left = -1;
		} else {
			left = tileMatrix [row, col - 1];
		}
		if (col == noOfColumns - 1) {
			right = -1;
		} else {
			right = tileMatrix [row, col + 1];
		}
		FindPathUsingMatrix (top);
		if (pathFound) {
			return;
		}
		FindPathUsingMatrix (bottom);
		if (pathFound) {
			return;
		}
		FindPathUsingMatrix (left);
		if (pathFound) {
			return;
		}
		FindPathUsingMatrix (right);
		if (pathFound) {
			return;
		}
		ctr--;
		path.Pop ();
	 }

	//Copy elements from Level Generator
	public void CopyArray(int[,] arr){
		for (int i = 0; i < noOfRows; i++) {
			for (int j = 0; j < noOfColumns; j++) {
				if (arr [i, j] != -1) {
					tileMatrix [i, j] = arr [i, j];
				} else {
					tileMatrix [i, j] = -1;
				}
			}
		}
		// The start cell is written with its own index, so it counts as a free tile until
		// PlacePlayerOnStartingPosition covers it; for example, start 7 on 3 columns writes row 2,
		// column 1.
		tileMatrix [startPosition / noOfColumns, startPosition % noOfColumns] = startPosition;
	}

	//Copy position of the elements from LevelGenerator
	public void CopyArray(Vector3[,] arr){
		for (int i = 0; i < noOfRows; i++) {
			for (int j = 0; j < noOfColumns; j++) {
				positionMatrix [i, j] = arr [i, j];
			}
		}
	}

	//Fill the matrix of the neighbours. This is used in the solver.
	//To get the correct direction of connection
	public void FillNeighbourArray(int index, int top, int bottom, int left, int right){
		// DisplayPath reads this slot order back (0 top, 1 bottom, 2 left, 3 right) when it
		// chooses connectors.
		neighbourArray [index, 0] = top;
		neighbourArray [index, 1] = bottom;
		neighbourArray [index, 2] = left;
		neighbourArray [index, 3] = right;
	}

	//Place the player on starting pos
	public void PlacePlayerOnStartingPosition(){
		int row = startPosition / noOfColumns;
		int col = startPosition % noOfColumns;

		// The holder must exist before CreatePlayerTile, which parents every player tile under it.
		playerTileHolder = (GameObject)Instantiate (playerTileHolderPrefab, transform.position, transform.rotation);

		// A connector of -1 is used because the start tile has no incoming side.
		CreatePlayerTile (row, col, -1);
	}

	//Actually put the tile on the board. Create a holder for scaling purpose
	//Call move camera. Calls checkwin
	private void CreatePlayerTile(int x, int y, int connectorDirection){
		GetComponent<AudioSource> ().PlayOneShot (playerPlaceSound);
		// worldNum is 1-based, so world 1 uses playerPrefab[0].
		GameObject tile = (GameObject) Instantiate (playerPrefab[worldNum - 1], positionMatrix [x, y],
			transform.rotation);
		tile.GetComponent<PlayerTileInformation>().SetIndex(x * noOfColumns + y);
		tile.GetComponent<PlayerTileInformation>().EnableChild(connectorDirection);
		tile.transform.FindChild("Anim").GetComponent<PlayerTouchEffect>().StartAnim();
		// 0 marks the cell as occupied; TouchTile only accepts a Player touch on such cells.
		tileMatrix [x, y] = 0;
		playerOnPath.Push(tile);
		tile.transform.parent = playerTileHolder.transform;
		movesMadeByPlayer++;
		// Checked after every placement, including tiles placed by the solver.
		CheckWin ();
	}

	//When the player is on a node that wasnt supposed to be there, revert back
	//Remove tiles from path, by taking reference from the stack
	private void RemovePlayerTilesTillIndex(int index){
		// Pops tiles until the one with the given index is on top, restoring each removed cell to
		// its own index and lowering the move count; the target tile stays. The index must be on
		// playerOnPath, because Pop throws once the stack is empty.
		GameObject temp;
		int ind;
		int row, column;
		while (true) {
			temp = playerOnPath.Pop ();
			ind = temp.GetComponent<PlayerTileInformation> ().GetIndex ();
			if (ind == index) {
				playerOnPath.Push (temp);
				GetComponent<AudioSource> ().PlayOneShot (playerPlaceSound);
				break;
			} else {
				Destroy (temp);
				row = ind / noOfColumns;
				column = ind % noOfColumns;
				tileMatrix [row, column] = ind;
				movesMadeByPlayer--;
			}
		}
	}

	//Check if the player has won
	//Enable the gamewin sprite
	private void CheckWin(){
		// A win is purely a count: the path has reached numOfSteps tiles.
		if (movesMadeByPlayer == numOfSteps) {
			GetComponent<AudioSource>().PlayOneShot(winSound);
			playerWonGame = true;
			// Blocks further touches and any use of the solver.
			isInputEnabled = false;
			levelStateSaver.GetComponent<SaveLevelInformation>().LevelCompleted();
			if(levelStateSaver.GetComponent<SaveLevelInformation>().levelNum == 639){
				Application.LoadLevel("MainMenu");
			}
			GameObject pauseOptionRef = GameObject.FindGameObjectWithTag("PauseHolder");
			if(pauseOptionRef){
				pauseOptionRef.GetComponent<PauseOptionManager>().Kill();
			}
			if(GameObject.Find("FullAd")){
				GameObject.Find("FullAd").GetComponent<FullAds>().ShowAds();
			}
			Instantiate(afterWin, transform.position, transform.rotation);
			GameObject.Find("Solve").GetComponent<SolverManager>().AddSolver();
		}
	}

	public void LoadNextLevel(){
		int currentLevelNum = levelStateSaver.GetComponent<SaveLevelInformation>().levelNum;
		// Builds and stores the next level on the Saver, then reloads the current scene so that
		// Start reads the new data.
		GameObject temp = gameObject.GetComponent<BoardGenerator>().GenerateLevel(currentLevelNum + 1);
		levelStateSaver.GetComponent<SaveLevelInformation> ().SaveLevel (temp);
		Application.LoadLevel (Application.loadedLevel);
	}

	//On touching the tile calls function to add player tile, on touching player tile, remove tiles
	public void TouchTile(GameObject obj){
		// Called every frame the pointer is held, so touching the same tiles again must change
		// nothing.
		if (!isInputEnabled || isSolverUsed) {
			return;
		}
		// The top of the stack is the current end of the path.
		GameObject tmp = playerOnPath.Peek ();
		int incomingPlayerIndex = tmp.GetComponent<PlayerTileInformation> ().GetIndex ();
		int row, column;
		int idx;
		if (obj.tag == "Tile") {
			idx = obj.GetComponent<TileInfo> ().GetIndex ();
			row = idx / noOfColumns;
			column = idx % noOfColumns;
			// Unusable cells are ignored; the neighbour check then accepts only a tile adjacent to
			// the path's end, returning the connector side or -1.
			if (tileMatrix [row, column] == -1 || tileMatrix[row, column] == -2) {
				return;
			}
			int outgoingConnectorDirection = obj.GetComponent<TileInfo> ().IsCurrentTileNeighbour (incomingPlayerIndex);
			if (outgoingConnectorDirection != -1) {
				CreatePlayerTile (row, column, outgoingConnectorDirection);
			}
		}else if(obj.tag == "Player"){
			idx = obj.GetComponent<PlayerTileInformation> ().GetIndex ();
			row = idx / noOfColumns;
			column = idx % noOfColumns;
			// Only cells marked 0 carry a live player tile; touching the end tile changes nothing,
			// while touching an earlier one cuts the path back to it.
			if(tileMatrix[row, column] != 0){
				return;
			}
			if (incomingPlayerIndex != idx) {
				RemovePlayerTilesTillIndex (idx);
			}
		}
	}

	//Displays the correct path onscreen. For user to check
	//Call the find Path algo. It calls the generator one by one after
	//time delay of 0.1s
	public void DisplayPath(){
		if (isSolverUsed || !isInputEnabled) {
			return;
		} 
		if(GameObject.Find("Solve").GetComponent<SolverManager>().isSolvePossible()){
			// The node count is reset so the search starts from zero; on success it leaves the
			// solution in path with its end on top.
			ctr = 0;
			FindPathUsingGraph (startPosition);
			isSolverUsed = true;
			genIndex = 0;

			int[] arr = new int[path.Count];
			xco = new int[path.Count];
			yco = new int[path.Count];
			connection = new int[arr.Length];

			//Copy into an array
			int arrIndex = 0;
			// Pops from the end back to the start, so arr comes out reversed: a found path 4, 5, 8
			// gives 8, 5, 4, which the swap loop turns back into 4, 5, 8.
			while (true) {
				int x = path.Pop ();
				arr [arrIndex++] = x;
				if (x == startPosition) {
					break;
				}
					
			}
			int lengthArr = arr.Length;
			for(int i = 0; i < arr.Length / 2; i++){
				int temp = arr[lengthArr - (i + 1)];
				arr[lengthArr - i - 1] = arr[i];
				arr[i] = temp;
			}
			// Clears the player's own tiles back to the start tile, which is reused as step zero.
			RemovePlayerTilesTillIndex (startPosition);
			float timeDelay = 0;


			//Fill 3 arrays
			int cntr = 0;
			// Starts at 1 because the start tile is already placed.
			for(int i = 1; i < arr.Length; i++){
				int temp = arr[i];
				int rw = temp / noOfColumns;
				int cl = temp % noOfColumns;
				xco[cntr] = rw;
				yco[cntr] = cl;
				// The connector depends on which neighbour slot holds the previous node: top gives
				// 1, bottom 0, left 3, right 2. With 3 columns, a step from 4 to 7 finds 4 in 7's
				// top slot and gives 1.
				if(neighbourArray[arr[i], 0] == arr[i - 1]){
					connection[cntr] = 1;
				}
				else if(neighbourArray[arr[i], 1] == arr[i - 1]){
					connection[cntr] = 0;
				}
				else if(neighbourArray[arr[i], 2] == arr[i - 1]){
					connection[cntr] = 3;
				}
				else if(neighbourArray[arr[i], 3] == arr[i - 1]){
					connection[cntr] = 2;
				}



				// Each call is scheduled 0.1 s after the previous one (0, 0.1, 0.2 s), so
				// PathGenerator consumes the arrays in order.
				Invoke("PathGenerator", timeDelay);
				timeDelay += 0.1f;
				cntr++;

			}

		}

	}

	//Place player tiles in the path directed by the solver
	private void PathGenerator(){
		// genIndex was reset to 0 before scheduling, so each call places the next recorded step.
		CreatePlayerTile(xco[genIndex], yco[genIndex], connection[genIndex]);
		genIndex++;

	}

	//used for debugging purposes
	//Display elements in various stacks and queues implemnted
	public void DisplayDebugInfo(){

		// Stack.CopyTo writes the top first, so the log runs from the end of the path back to the
		// start.
		GameObject[] temp = new GameObject[playerOnPath.Count];
		playerOnPath.CopyTo (temp, 0);
		for (int i = 0; i < temp.Length; i++) {
			Debug.Log (temp [i].GetComponent<PlayerTileInformation> ().GetIndex ());
		}
		for (int i = 0; i < noOfRows; i++) {
			for (int j = 0; j < noOfColumns; j++) {
				Debug.Log ("i: " + i + " j: " + j + " TileMatrix[i,j]: " + tileMatrix [i, j]);

			}
		}

	}

	/// <summary>
	/// Logs and empties the given stack, leaving the caller's stack empty.
	/// </summary>
	private void DisplayStack(Stack<int> tempStack){
		while (tempStack.Count != 0) {
			Debug.Log (tempStack.Peek());
			tempStack.Pop ();
		}
	}
}
