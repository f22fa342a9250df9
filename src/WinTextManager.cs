/*
 * Shows one entry of winTextStr, picked uniformly at random, on this object's TextMesh.
 */
using UnityEngine;

public class WinTextManager : MonoBehaviour {

	public string[] winTextStr;

	// Use this for initialization
	void Start () {
		int temp = Random.Range(0,winTextStr.Length);

		gameObject.GetComponent<TextMesh>().text = winTextStr[temp];

	}
	

}
