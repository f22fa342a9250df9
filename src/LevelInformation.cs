/*
 * Holds per-level layout data for four worlds: blocked node indices, grid size and start position.
 * Each getter picks the set for a world index from 1 to 4. SetLock shows the level's lock overlay
 * from saved progress.
 */
using UnityEngine; 

public class LevelInformation : MonoBehaviour {
	public int levelNum; 
	/// <summary>
	/// Each numbered group belongs to the world with that index. Groups 2 to 4 repeat the same
	/// layout for their worlds.
	/// </summary>
	public int[] blockedNodes1; 
	public int numOfRows1; 
	public int numOfColumns1; 
	public int startingPosition1; 
	
	public int[] blockedNodes2; 
	public int numOfRows2; 
	public int numOfColumns2; 
	public int startingPosition2; 
	
	public int[] blockedNodes3; 
	public int numOfRows3; 
	public int numOfColumns3; 
	public int startingPosition3; 
	
	public int[] blockedNodes4; 
	public int numOfRows4; 
	public int numOfColumns4; 
	public int startingPosition4;

	public void SetLock()
	{
		GameObject goTemp = GameObject.FindGameObjectWithTag("Saver"); 
		// Locks any level more than one past the saved maximum. If GetMaxLevel returns 4, level 5
		// stays open and level 6 shows its "Block" child.
		if(levelNum > goTemp.GetComponent<SaveLevelInformation>().GetMaxLevel() + 1)
			transform.Find("Block").gameObject.SetActive(true); 
	}

	public int GetLevelNum()
	{
		return levelNum; 
	}

	public int GetNumOfRows(int worldIndex)
	{
		// Indices outside 1 to 4 fall through and return 0, as in the other getters.
		if(worldIndex == 1)
		{
			return numOfRows1; 
		}
		else if(worldIndex == 2)
		{
			return numOfRows2; 
		}
		else if(worldIndex == 3)
		{
			return numOfRows3; 
		}
		else if(worldIndex == 4)
		{
			return numOfRows4; 
		}

		return 0; 
	}

	public int GetNumOfColumns(int worldIndex)
	{
		if(worldIndex == 1)
		{
			return numOfColumns1; 
		}
		else if(worldIndex == 2)
		{
			return numOfColumns2; 
		}
		else if(worldIndex == 3)
		{
			return numOfColumns3; 
		}
		else if(worldIndex == 4)
		{
			return numOfColumns4; 
		}

		return 0; 
	}

	public int GetStartingPosition(int worldIndex)
	{
		if(worldIndex == 1)
		{
			return startingPosition1; 
		}
		else if(worldIndex == 2)
		{
			return startingPosition2; 
		}
		else if(worldIndex == 3)
		{
			return startingPosition3; 
		}
		else if(worldIndex == 4)
		{
			return startingPosition4; 
		}

		return 0; 
	}

	public int GetBlockedArraySize(int worldIndex)
	{
		if(worldIndex == 1)
		{
			return blockedNodes1.Length; 
		}
		else if(worldIndex == 2)
		{
			return blockedNodes2.Length; 
		}
		else if(worldIndex == 3)
		{
			return blockedNodes3.Length; 
		}
		else if(worldIndex == 4)
		{
			return blockedNodes4.Length; 
		}

		return 0; 
	}

	/// <summary>
	/// Callers must pass an array at least GetBlockedArraySize(worldIndex) long, because the loop
	/// writes that many entries. An index outside 1 to 4 leaves arr unchanged.
	/// </summary>
	public void CopyArray(int[] arr, int worldIndex)
	{
		if(worldIndex == 1)
		{
			int arrSize = GetBlockedArraySize(worldIndex); 
			for(int i = 0; i < arrSize; i++ )
			{
				arr[i] = blockedNodes1[i];  
			}
		}
		else if(worldIndex == 2)
		{
			int arrSize = GetBlockedArraySize(worldIndex); 
			for(int i = 0; i < arrSize; i++ )
			{
				arr[i] = blockedNodes2[i];  
			}
		}
		else if(worldIndex == 3)
		{
			int arrSize = GetBlockedArraySize(worldIndex); 
			for(int i = 0; i < arrSize; i++ )
			{
				arr[i] = blockedNodes3[i];  
			}
		}
		else if(worldIndex == 4)
		{
			int arrSize = GetBlockedArraySize(worldIndex); 
			for(int i = 0; i < arrSize; i++ )
			{
				arr[i] = blockedNodes4[i];  
			}
		}
	}

	
}
