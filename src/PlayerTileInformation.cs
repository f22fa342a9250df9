/*
 * Stores a tile's grid index and shows one of its four connector children on request.
 */
using UnityEngine; 

public class PlayerTileInformation : MonoBehaviour {
	public int tileIndex; 
	public void SetIndex(int index)
	{
		tileIndex = index; 
	}

	public int GetIndex()
	{
		return tileIndex; 
	}

	public void EnableChild(int connectorIndex)//0 == down, 1 == up, 2 == right, 3 == left
	{
		GameObject child; 
		// Codes outside 0 to 3 return before any child is touched, so they change nothing.
		if(connectorIndex == 0)
		{
			child = transform.FindChild("DownConnector").gameObject; 
		}

		else if(connectorIndex == 1)
		{
			child = transform.FindChild("UpConnector").gameObject; 
		}

		else if(connectorIndex == 2)
		{
			child = transform.FindChild("RightConnector").gameObject; 
		}

		else if(connectorIndex == 3)
		{
			child = transform.FindChild("LeftConnector").gameObject; 
		}

		else 
			return; 

		child.SetActive(true); 
	}
}
