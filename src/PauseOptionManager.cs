/*
 * Builds the pause overlay. The blur is spawned at once and the menu items follow every 0.1
 * seconds through Invoke. Kill tears the overlay down and clears the InputManager's pause flag.
 */
using UnityEngine;

public class PauseOptionManager : MonoBehaviour {
	public GameObject unPause; 
	public GameObject restart; 
	public GameObject exitToMenu; 
	public GameObject hideUnhide; 
	public GameObject volume; 
	public GameObject blur; 
	public float yPosUnPause, yPosRestart, yPosExitToMenu; 

	GameObject hideUnhideRef; 
	void Start () {
		// Every spawned piece except hideUnhide is parented here, so destroying this object
		// removes those pieces too.
		GameObject pauseBlurInstance = Instantiate(blur, new Vector3(0, 0, -1), transform.rotation) as GameObject;
		pauseBlurInstance.transform.parent = transform; 

		Invoke("GenerateUnPause", 0.1f); 
		Invoke("GenerateRestart", 0.2f); 
		Invoke("GenerateExitToMenu", 0.3f); 
		Invoke("GenerateHideUnhide", 0.4f); 
	}

	void GenerateUnPause()
	{
		GameObject pauseOption = Instantiate(unPause, new Vector3(0, yPosUnPause, -10), transform.rotation) as GameObject; 
		pauseOption.transform.parent = transform; 
	}

	void GenerateRestart()
	{

		GameObject restartOption = Instantiate(restart, new Vector3(0, yPosRestart, 5), transform.rotation) as GameObject; 
		restartOption.transform.parent = transform; 
	}

	void GenerateExitToMenu()
	{
		GameObject exitToMenuOption = Instantiate(exitToMenu, new Vector3(0, yPosExitToMenu, -5), transform.rotation) as GameObject; 
		exitToMenuOption.transform.parent = transform; 
	}

	void GenerateHideUnhide()
	{
	
		// This instance is not parented, so its reference is kept for Kill to destroy it
		// separately.
		GameObject hideUnhideInstance = Instantiate(hideUnhide, new Vector3(0,0,-5), transform.rotation) as GameObject; 
		hideUnhideRef = hideUnhideInstance; 

		GameObject volumeInstance = Instantiate(volume, transform.position, transform.rotation)as GameObject; 
		volumeInstance.transform.parent = transform; 
	}
	
	public void Kill()
	{
		// Clears the flag first so InputManager can open a new pause menu after this one is gone.
		GameObject goTemp = GameObject.FindGameObjectWithTag("InputManager"); 
		goTemp.GetComponent<InputManager>().isPausePresent = false; 
		Destroy(hideUnhideRef); 
		Destroy(gameObject); 
	}
}
