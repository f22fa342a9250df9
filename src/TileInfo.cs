/*
 * Holds one board tile's index, blocked state, sprite and four neighbour indices.
 * InitializeNeighbours stores the neighbours and then registers the tile with BrainOfGame on the
 * "Board" object.
 */
using UnityEngine;

public class TileInfo : MonoBehaviour {

	
	public Sprite[] tileGFX;
	public int index;

	public bool isBlock;

	/// <summary>
	/// Order is top, bottom, left, right.
	/// </summary>
	public int[] neighbours = new int[4];

	GameObject Board;

	// Use this for initialization
	void Awake () {
		gameObject.GetComponent<SpriteRenderer>().sprite = tileGFX[0];

		
	}
	
	public void SetIndex(int tileIndex){
		index = tileIndex;
			}

	public int GetIndex(){
		return this.index;
			}

	public void InitializeNeighbours(int top,int bottom, int left, int right){
		neighbours[0] = top;
		neighbours[1] = bottom;
		neighbours[2] = left;
		neighbours[3] = right;

		Board = GameObject.Find("Board");
		Board.GetComponent<BrainOfGame>().FillGraph (gameObject);
	}

	public void SetTileAsBlocked()

	{
		this.isBlock = true;
		gameObject.GetComponent<SpriteRenderer>().sprite = tileGFX[1];

	}

	/// <summary>
	/// Returns a side code for the matching neighbour: 1 for top, 0 for bottom, 3 for left, 2 for
	/// right, and -1 when the index is not a neighbour.
	/// </summary>
	public int IsCurrentTileNeighbour(int index){

		
		if(index == neighbours[0]) //top match
			return 1;
		else if(index == neighbours[1]) //bottom match
			return  0;
		else if(index == neighbours[2]) //left
			return  3;
		else if(index == neighbours[3])
			return  2;
		else return -1;
	}
}
