/*
 * Routes every click and the back key. On each mouse press it raycasts at the cursor's world point
 * and branches on the hit object's tag to load scenes, open or close overlays, open links or take
 * screenshots. Escape runs a per-scene back action instead. The is*Present flags track which
 * overlay is open and are also cleared from outside, as PauseOptionManager.Kill does. The object
 * persists across scenes, so the flags and gameToTutorial outlive scene loads.
 */
using UnityEngine; 

public class InputManager : MonoBehaviour {
	/// <summary>
	/// When set, the tag of every hit collider is logged, including tags no branch handles.
	/// </summary>
	public bool debugMode; 
	GameObject levelStateSaver; 
	BrainOfGame brain; 
	public GameObject pauseOption; 
	public GameObject removeAds; 
    public AudioClip clickSound;
	/// <summary>
	/// Set when the pause overlay is spawned here, and cleared by PauseOptionManager.Kill or the
	/// Escape handler.
	/// </summary>
	public bool isPausePresent;
	public bool isProFeaturesPresent; 
	public bool isProPresent; 
	public bool isRateUsPresent; 
	// Use this for initialization

	bool gameToTutorial; 

	/// <summary>
	/// Resets all overlay flags, including gameToTutorial, which only the "Yes" button sets.
	/// </summary>
	void Start () {
		isPausePresent = false; 
		isProFeaturesPresent = false; 
		isProPresent = false; 
		isRateUsPresent = false; 
		gameToTutorial = false; 
		// Looked up once by name. Later scenes still find it because SaveLevelInformation keeps
		// its object alive across loads.
		levelStateSaver = GameObject.Find("LevelStateSaver"); 
		DontDestroyOnLoad(gameObject); 
	}
	


	void Update () {
	
		// Escape is only checked on frames with no mouse press, so a press and Escape in the same
		// frame handle only the press.
		if(Input.GetMouseButtonDown(0)) // For desktop
		{		
			// Now throw a raycast to check if any collision occured 
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero); 
			// A zero direction makes the raycast return whatever collider lies under the point
			// itself.
			if(hit.collider != null)
			{
				if(hit.transform.tag == "Level")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					// If the level is not allowed, the click only plays the sound and nothing
					// loads.
					bool levelCanChange = levelStateSaver.GetComponent<SaveLevelInformation>().CanLevelBeLoaded(hit.transform.gameObject); 
					if(levelCanChange)
					{
						levelStateSaver.GetComponent<SaveLevelInformation>().SaveLevel(hit.transform.gameObject); 
						Application.LoadLevel("GamePlay"); 
					}
				}

				else if(hit.transform.tag == "World")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					levelStateSaver.GetComponent<SaveLevelInformation>().SaveWorld(hit.transform.gameObject); 
					Application.LoadLevel("World"); 
				}

				else if(hit.transform.tag == "PauseMenu")
				{
					// No second pause menu opens while the flag is set, a pause holder exists, or
					// the after-win overlay is showing.
					if(isPausePresent) return; 

					GameObject goPauseTemp = GameObject.FindGameObjectWithTag("PauseHolder");
					if(goPauseTemp)
						return; 

					GameObject goWinTemp = GameObject.FindGameObjectWithTag("AfterWinHolder");
					if(goWinTemp)
						return; 
					
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					Instantiate(pauseOption, new Vector3(0, 0, -5), transform.rotation); 
					isPausePresent = true; 
				}

				else if(hit.transform.tag == "UnPause")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					GameObject goTemp = GameObject.FindGameObjectWithTag("PauseHolder"); 
					// Kill both removes the overlay and clears isPausePresent, so this branch does
					// not reset the flag itself.
					goTemp.GetComponent<PauseOptionManager>().Kill(); 	
				}
				else if(hit.transform.tag == "Restart")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					// Reloads the current scene by its index.
					Application.LoadLevel(Application.loadedLevel);
					
				}
				else if(hit.transform.tag == "ExitToMenu")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					// After the "Yes" path into the tutorial, exit goes back to GamePlay once and
					// clears the flag. Otherwise it goes to MainMenu.
					if(gameToTutorial)
					{	gameToTutorial = false; 
						Application.LoadLevel("GamePlay");
					}
						
					else 
						Application.LoadLevel("MainMenu");
				}
				else if(hit.transform.tag == "Solve")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					// The Board is looked up on every click, so this works in whichever scene
					// holds it.
					brain = GameObject.Find("Board").GetComponent<BrainOfGame>();
					brain.DisplayPath(); 
					
				}
				else if(hit.transform.tag == "NextLevel")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					brain = GameObject.Find("Board").GetComponent<BrainOfGame>(); 
					brain.LoadNextLevel(); 
				}
				else if(hit.transform.tag == "Volume")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					levelStateSaver.GetComponent<SaveLevelInformation>().VolumeManager(true); 
				}
				else if(hit.transform.tag == "HowToPlay")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					Application.LoadLevel("HowToPlay"); 
				}
				else if(hit.transform.tag == "Updates")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					Application.OpenURL("https://play.google.com/store/apps/developer?id=BraleFen"); 
				}
				else if(hit.transform.tag == "Credits")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.bralefen.connectdot"); 
				}
				else if(hit.transform.tag == "Version")
				{   GetComponent<AudioSource>().PlayOneShot(clickSound);
					GameObject.Find("ShareButton").GetComponent<NativeShare>().ShareScreenshotWithText();
				}
				else if(hit.transform.tag == "Camera")
				{
					// A counter kept in PlayerPrefs gives each capture its own file name. A stored
					// 3 yields "Connect_the_Dots_3.png" and saves 4 for the next shot.
					int i = PlayerPrefs.GetInt("ScreenShotCounter", 0);
					string s1 = "Connect_the_Dots_" + i + ".png";
					i++;
					PlayerPrefs.SetInt("ScreenShotCounter", i);

					GetComponent<AudioSource>().PlayOneShot(clickSound); 
                    Application.CaptureScreenshot(s1);
				}
				else if(hit.transform.tag == "FaceBook")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					Application.OpenURL("");
				}
				else if(hit.transform.tag == "Yes")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					// The flag is set before the load, so exit or Escape in the tutorial returns
					// to GamePlay.
					gameToTutorial = true; 
					Application.LoadLevel("HowToPlay"); 
				}
				else if(hit.transform.tag == "No")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					Application.LoadLevel(Application.loadedLevel); 
				}
				else if(hit.transform.tag == "Buy")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					GameObject goTemp = GameObject.FindGameObjectWithTag("ProFeatures");
					// Buy and NoThanks both clear both pro flags and destroy the ProFeatures
					// overlay. Buy then opens the store page.
					isProFeaturesPresent = false;
					isProPresent = false; 
					Destroy(goTemp); 
					Application.OpenURL("market://details?id=com.gardedor.findawaypro");
				}
				else if(hit.transform.tag == "NoThanks")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					GameObject goTemp = GameObject.FindGameObjectWithTag("ProFeatures"); 
					isProFeaturesPresent = false; 	
					isProPresent = false; 
					Destroy(goTemp); 
				}
				else if(hit.transform.tag == "NotSure")
				{
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
					GameObject goTemp = GameObject.FindGameObjectWithTag("RateUs"); 
					isRateUsPresent = false; 
					Destroy(goTemp);
				}
				else if(hit.transform.tag == "Sure")
				{
					// The prompt is only dismissed while isRateUsPresent is true.
					if(!isRateUsPresent)
						return; 
					GetComponent<AudioSource>().PlayOneShot(clickSound);
					GameObject goTemp = GameObject.FindGameObjectWithTag("RateUs"); 
					isRateUsPresent = false; 
					Destroy(goTemp);
					// Records that the rate prompt was accepted.
					PlayerPrefs.SetInt("RateStatus", 1); 
					Application.OpenURL(""); 
				}
                else if (hit.transform.tag == "Pro")
                {
                    GetComponent<AudioSource>().PlayOneShot(clickSound);
                    Instantiate(removeAds, transform.position, transform.rotation);
					isProPresent = true; 
                }
				else if(hit.transform.tag == "Debugger")
				{
					brain = GameObject.Find("Board").GetComponent<BrainOfGame>(); 
					brain.DisplayDebugInfo(); 
				}
				// Runs after the branch chain for any hit, whether or not a tag matched.
				if(debugMode)
					Debug.Log(hit.transform.tag); 
			}
		}
		else if(Input.GetKeyDown(KeyCode.Escape))
		{
            // The sound plays before the scene check, so it plays even in scenes with no Escape
            // action.
            GetComponent<AudioSource>().PlayOneShot(clickSound);
			if(Application.loadedLevelName == "MainMenu")
			{
				// The pro overlay closes first, then the rate prompt. Only with neither open does
				// Escape quit the app.
				if(isProPresent)
				{
					GameObject goTemp = GameObject.FindGameObjectWithTag("ProFeatures"); 
					isProPresent = false;
					Destroy(goTemp); 
				}

				else if(isRateUsPresent)
				{
					GameObject goTemp = GameObject.FindGameObjectWithTag("RateUs"); 
					isRateUsPresent = false; 
					Destroy(goTemp);
				}

				else
					Application.Quit(); 

			}

			else if(Application.loadedLevelName == "World" || 
				Application.loadedLevelName == "Credits" || 
				Application.loadedLevelName == "Updates")
			{
				Application.LoadLevel("MainMenu"); 
			}
			else if(Application.loadedLevelName == "HowToPlay")
			{
				if(gameToTutorial)
				{
					gameToTutorial = false; 
					Application.LoadLevel("GamePlay"); 
				}
					
				else        
					Application.LoadLevel("MainMenu"); 
			}

			else if(Application.loadedLevelName == "GamePlay")
			{
				// The branch order makes Escape close an open pause menu first, then leave a won
				// game for MainMenu, then close the pro overlay. Otherwise it opens the pause
				// menu, so repeated presses toggle pause.
				bool playerWon = GameObject.FindGameObjectWithTag("Brain").GetComponent<BrainOfGame>().playerWonGame;


				if(isPausePresent)
				{
					GameObject.FindGameObjectWithTag("PauseHolder").GetComponent<PauseOptionManager>().Kill();
					isPausePresent = false;
				}
				else if(playerWon)
				{
					Application.LoadLevel("MainMenu"); 
				}

				else if(isProFeaturesPresent)
				{
					GameObject goTemp = GameObject.FindGameObjectWithTag("ProFeatures");
					Destroy(goTemp);
					isProFeaturesPresent = false; 
				}

				else 
				{
					Instantiate(pauseOption, new Vector3(0, 0, -5), transform.rotation);
					isPausePresent = true;
				}
			}
		}
	}
}
