/*
 * At start, removes this object unless its worldIndex matches the world number held by the object
 * tagged Saver.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour {

	public int worldIndex;//type 1,2,3,4

	// Use this for initialization
	void Start () {
		SaveLevelInformation saverRef = GameObject.FindGameObjectWithTag("Saver").GetComponent< SaveLevelInformation>();
		if(worldIndex != saverRef.worldNum){
			Destroy(gameObject);
		}
	}
}
