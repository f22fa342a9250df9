/*
 * Finds the BrainOfGame on the object named Board and places the start tile. Then, every frame the
 * left button or a touch is held, it passes any Tile or Player object under the pointer to
 * TouchTile.
 */
using UnityEngine;

public class GameInputController : MonoBehaviour {

	BrainOfGame brain;
	// Use this for initialization
	void Start () {
		brain = GameObject.Find ("Board").GetComponent<BrainOfGame>();
		brain.PlacePlayerOnStartingPosition ();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0)){
			// A zero direction turns the 2D raycast into a point test at the pointer's world
			// position.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null)
			{
				if (hit.transform.tag == "Tile" || hit.transform.tag == "Player") {
					brain.TouchTile (hit.transform.gameObject);
				}
			
			}
		}
	}

}
