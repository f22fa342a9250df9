using UnityEngine;

public class WorldInformation : MonoBehaviour {

	/// <summary>
	/// Numbering starts at 1; other scripts subtract one to index per-world arrays.
	/// </summary>
	public int worldNum;

	//Returns current world num
	public int GetWorldNum(){
		return worldNum;
	}
}
