/*
 * Colors one page indicator with the current world's tile, or shows the blocked tile. Only the
 * object named "1" highlights itself at start.
 */
using UnityEngine; 

public class PageCounterManager : MonoBehaviour {
	public Sprite blockedTile; 
	public Sprite[] coloredTile; 

	int worldIndex; 
	// Use this for initialization
	void Start () {
	
		worldIndex = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().GetWorldNum(); 

		if(gameObject.name == "1")
		{
			IsCurrentPage(true); 
		}
	}
	
	public void IsCurrentPage(bool status)
	{
		if(status)
		{
			// The world number is 1-based, so world 3 uses coloredTile[2].
			GetComponent<SpriteRenderer>().sprite = coloredTile[worldIndex-1]; 
		}
		else
		{
				GetComponent<SpriteRenderer>().sprite = blockedTile; 
		}
	}
}
