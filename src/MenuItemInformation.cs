/*
 * Holds placement settings for a sliding menu item and triggers its SlideInOut slide in Awake.
 */
using UnityEngine; 

public class MenuItemInformation : MonoBehaviour {
	public bool vertical; 
	public bool top; 
	public bool left; 
	public bool extremeLeft; 
	public bool extremeRight; 
	public bool middle; 
	public bool rightOfMiddle; 
	public bool rightRightOfMiddle; 
    public bool leftOfMiddle;   
    public bool leftLeftOfMiddle;   
	public bool useXCoordinate; 
	public float unitsToMove; 
	public float zCoordinate; 
	public float speed; 
	public bool canChangeOnInternet; 
	// Use this for initialization
	void Awake () {
		// With canChangeOnInternet set, the distance is 0.75 offline and 1.5 when any network is
		// reachable. It is chosen before SlideObject is called.
		if(canChangeOnInternet)
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				unitsToMove = 0.75f; 
			}
			else
			{
				unitsToMove = 1.50f; 
			}
		}  
		gameObject.GetComponent<SlideInOut>().SlideObject(); 
	}
}
