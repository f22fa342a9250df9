/*
 * Handles input on the world map and related screens. Escape returns to MainMenu. On Android, a
 * one-finger horizontal swipe longer than minSwipeDistX moves the camera through CameraMovement. A
 * shorter touch counts as a tap that raycasts for a Level or ExitToMenu collider. In the Windows
 * editor, the arrow keys move the camera instead. In the World scene on Android, InputManager is
 * disabled while this component runs and re-enabled before each scene change it makes.
 */
using UnityEngine;

public class SwipeManager : MonoBehaviour {

	bool touchEnded;
	Vector2 startPos;        
	Vector2 direction;
	public float minSwipeDistX;
	Vector2 lastTouchPos;
	bool checkForClick;
	GameObject levelStateSaver;

	public AudioClip clickSound;
	float swipeDistHorizontal;

	// Use this for initialization
	void Start () {

		if(Application.loadedLevelName == "World") {
			if(Application.platform == RuntimePlatform.Android)
				GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().enabled = false;

		}

		gameObject.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("VolumeStatus",1.0f);
			
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {

			if(Application.loadedLevelName == "World") {
				if(Application.platform == RuntimePlatform.Android)
					GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().enabled = true;
				
			}

			Application.LoadLevel("MainMenu");
		}


		if (Application.platform == RuntimePlatform.Android) {
			
			if (Input.touchCount > 0) { //some finger is touching the gameScreen
				
				Touch touch = Input.touches [0];
				
				switch (touch.phase) {
				
				case TouchPhase.Began:
					
					// Setting both positions together means a tap with no Moved phase measures a
					// distance of zero.
					lastTouchPos = startPos = touch.position;
					touchEnded = false;
					break;
				
				case TouchPhase.Moved:
					
					lastTouchPos = touch.position;
					break;
				
				case TouchPhase.Ended:
					
					// Only horizontal distance counts, so vertical drift never triggers a swipe.
					swipeDistHorizontal = (new Vector3 (lastTouchPos.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;
					
					checkForClick = true;
					
					if (swipeDistHorizontal > minSwipeDistX) {
					
						Debug.Log("Swipe Successful");
						// A finger moving right gives +1 and calls MoveCamera(false); a finger
						// moving left gives -1 and calls MoveCamera(true).
						float swipeValueHorizontal = Mathf.Sign (lastTouchPos.x - startPos.x);

						if (swipeValueHorizontal > 0) {

						
							gameObject.GetComponent<CameraMovement>().MoveCamera(false);
							
						} else if (swipeValueHorizontal < 0) {
							
							gameObject.GetComponent<CameraMovement>().MoveCamera(true);
						}
						
						checkForClick = false;
					}
				
					touchEnded = true;
					break;
				}
			}

			// A tap fires when the touch ended without a swipe and Unity reports a mouse-button
			// release, which it derives from touches by default. Input.mousePosition then gives
			// the tap point.
			if (touchEnded && checkForClick && Input.GetMouseButtonUp (0)) {
				
				Debug.Log ("Swipe Unsuccessful");
				
				if (Application.loadedLevelName == "World") { //this means we are in the World
					
					// A zero-direction raycast tests only the point under the tap.
					RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
					
					if (hit.collider != null) {
						if (hit.transform.tag == "Level") {

							Debug.Log ("Level");
						
							levelStateSaver = GameObject.Find ("LevelStateSaver");
						
							// Locked levels are ignored, and the tap does nothing.
							bool canBeLoaded = levelStateSaver.GetComponent<SaveLevelInformation>().CanLevelBeLoaded (hit.transform.gameObject);
						
							if (canBeLoaded == true) {
							
								levelStateSaver.GetComponent<SaveLevelInformation>().SaveLevel (hit.transform.gameObject);

								GetComponent<AudioSource>().PlayOneShot(clickSound);

								// InputManager was disabled in Start for this scene, so it is
								// turned back on before leaving.
								GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().enabled = true;

								Application.LoadLevel ("GamePlay");
							}
						
						} else if (hit.transform.tag == "ExitToMenu"){
							
							Debug.Log ("ExitToMenu");

							GetComponent<AudioSource>().PlayOneShot(clickSound);

							GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().enabled = true;
							
							Application.LoadLevel("MainMenu");
							
						}
					}
				}
				
			}
		}else if(Application.platform == RuntimePlatform.WindowsEditor){

			if(Input.GetKeyDown(KeyCode.LeftArrow)){

				Debug.Log("Left");
				gameObject.GetComponent<CameraMovement>().MoveCamera(false);
			}else if(Input.GetKeyDown(KeyCode.RightArrow)){
				
				Debug.Log("Right");
				gameObject.GetComponent<CameraMovement>().MoveCamera(true);
			}

		}
	}
}
