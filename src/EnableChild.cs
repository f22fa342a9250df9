/*
 * One second after start, spawns the child prefab at this object's x and y, with z fixed at 10.
 */
using UnityEngine;

public class EnableChild : MonoBehaviour {
	
	public GameObject child;
	
	// Use this for initialization
	void Start () {
		Invoke("ChildEnabler", 1f);
	}
	
	void ChildEnabler() {
		Instantiate(child, new Vector3(transform.position.x, transform.position.y, 10f), transform.rotation);
	}
}
