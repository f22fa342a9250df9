/*
 * On start, spawns a blur backdrop, then schedules the scoreboard, next-level, restart,
 * exit-to-menu, hide/unhide and volume prefabs at staggered delays, parenting most under this
 * object.
 */
using UnityEngine;

// script which controls the appearance of scoreboard , nextlevel button , restart button , etc after winning

public class AfterWinOptionManager : MonoBehaviour {
	public GameObject scoreboard;
	public GameObject nextLevel;
	public GameObject restart;
	public GameObject exitToMenu;
	public GameObject hideUnhide;
	public GameObject volume;
	public GameObject blur;
	/// <summary>
	/// World-space y positions for the four stacked prefabs; their x is 0 and z is -5.
	/// </summary>
	public float yPosScoreboard;
	public float yPosNextLevel;
	public float yPosRestart;
	public float yPosExitToMenu;
	// Use this for initialization
	void Start () {
		// blur the background
		GameObject tempTextObj = Instantiate (blur, new Vector3(0f,0f,-2f), transform.rotation) as GameObject;
		// As a child, the blur is destroyed together with this object.
		tempTextObj.transform.parent = transform;

		// activate the objects with some delay for beautiful appearance
		Invoke ("GenerateWinText" , 0f);
		// Invoke looks methods up by name, so renaming a Generate method silently stops its spawn;
		// delays step by 0.1 s.
		Invoke ("GenerateNextLevel" , 0.1f);
		Invoke ("GenerateRestart" , 0.2f);
		Invoke ("GenerateExitToMenu" , 0.3f);
		Invoke ("GenerateHideUnhide" , 0.4f);
	}
	void GenerateWinText(){
		// z of -5 keeps these on a separate depth layer from the blur at -2.
		GameObject tempTextObj = Instantiate (scoreboard, new Vector3(0f,yPosScoreboard,-5f), transform.rotation) as GameObject;
		tempTextObj.transform.parent = transform;
}
	void GenerateNextLevel(){
		GameObject tempTextObj = Instantiate (nextLevel, new Vector3(0f,yPosNextLevel,-5f), transform.rotation) as GameObject;
		tempTextObj.transform.parent = transform;
	}
	void GenerateRestart(){
		GameObject tempTextObj = Instantiate (restart, new Vector3(0f,yPosRestart,-5f), transform.rotation) as GameObject;
		tempTextObj.transform.parent = transform;
	}
	void GenerateExitToMenu(){
		GameObject tempTextObj = Instantiate (exitToMenu, new Vector3(0f,yPosExitToMenu,-5f), transform.rotation) as GameObject;
		tempTextObj.transform.parent = transform;
	}
	void GenerateHideUnhide(){
		// Unlike the volume object, this instance is not parented, so it outlives this object.
		Instantiate (hideUnhide, transform.position, transform.rotation);
		GameObject tempTextObj = Instantiate (volume, transform.position, transform.rotation) as GameObject;
		tempTextObj.transform.parent = transform;

}
}
