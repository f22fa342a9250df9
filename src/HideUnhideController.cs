/*
 * While this object is pressed, hides the after-win holder, or else the pause holder, and shows it
 * again on release. Only holders found in Start are affected, so ones created later are not seen.
 */
using UnityEngine;

public class HideUnhideController : MonoBehaviour {

	GameObject afterWinOptionHolderRef;
	GameObject pauseOptionRef;
	// Use this for initialization
	void Start () {
		afterWinOptionHolderRef = GameObject.FindGameObjectWithTag("AfterWinHolder");
		pauseOptionRef = GameObject.FindGameObjectWithTag("PauseHolder");
	}


	void OnMouseDown(){
		if(afterWinOptionHolderRef){
			afterWinOptionHolderRef.SetActive(false);
		}
		else if(pauseOptionRef){
			pauseOptionRef.SetActive(false);
		}
	}

	void OnMouseUp(){
		if(afterWinOptionHolderRef){
			afterWinOptionHolderRef.SetActive(true);
		}
		else if(pauseOptionRef){
			pauseOptionRef.SetActive(true);
		}
	}
}
