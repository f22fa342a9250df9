/*
 * Places this object index screen widths along x from the origin, measured across the bottom of
 * the main camera's view; index 2 with a view 5 units wide gives x 10.
 */
using UnityEngine;

public class GetPosition : MonoBehaviour {

	public int index;
	float horizontalScreenSize;
	
	// Use this for initialization
	void Start () {
		Vector2 botleft = Camera.main.ScreenToWorldPoint(new Vector2(0, 0) );
		Vector2 botright = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0) );
		horizontalScreenSize = botright.x - botleft.x;
		transform.position = new Vector2 (index * horizontalScreenSize, 0); 
	}
}
