/*
 * Fills a scene with its objects on a timed schedule chosen by the scene name. In MainMenu it
 * staggers the title, credits, updates, tutorial and first world, starts the music and may show a
 * rate-us prompt. In GamePlay it stops the music, spawns the input manager after 0.2 s, shows a
 * first-time prompt once and starts the level timer. UnderLineGenerated counts reports from
 * elsewhere and reveals every underline together.
 */
using UnityEngine;

public class Generator : MonoBehaviour {

	public GameObject gameInputManager;
	public GameObject gameName;
	public GameObject credits;
	public GameObject updates;
	public GameObject tutorial;
	public GameObject world1;
	public GameObject world2;
	public GameObject world3;
	public GameObject world4;
	public GameObject pro;
	public GameObject rateUsObj;
	public GameObject firstTimer;



	public int ctr;
	int numOfUnderlineGenerated;
	public int numOfUnderline = 5;


	// Use this for initialization
	void Start () {

		GameObject musicPlayerRef = GameObject.FindGameObjectWithTag ("MusicPlayer");

		if (Application.loadedLevelName == "MainMenu") {
			Invoke ("GenerateGameName", 0f);
			Invoke ("GenerateCredits", 0.2f);
			Invoke ("GenerateUpdates", 0.4f);
			Invoke ("GenerateTutorial", 0.6f);
			Invoke ("GenerateWorld1", 0.2f);
			musicPlayerRef.GetComponent<MusicPlayerManager>().playMusic();
			GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().isProPresent = false;
			// The stored counter reads as 0 when absent; above 10 the rate-us prompt appears and
			// the counter is reset to 0.
			ctr = PlayerPrefs.GetInt("Counter");
			if(ctr > 10){
				Instantiate(rateUsObj, transform.position, transform.rotation);
				GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().isRateUsPresent = true;
				PlayerPrefs.SetInt("Counter", 0);
			}

		}else if(Application.loadedLevelName == "GamePlay") {
			musicPlayerRef.GetComponent<MusicPlayerManager>().stopMusic();
			GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().isPausePresent = false;
			Invoke ("GenerateInputManager", 0.2f);
			// The -1 default means the key has never been written, so the prompt shows only on the
			// first GamePlay load; the key is then set to 1.
			int flag = PlayerPrefs.GetInt("FirstTimer", -1);
			if(flag == -1){
				Instantiate(firstTimer, transform.position, transform.rotation);
			}
			PlayerPrefs.SetInt("FirstTimer", 1);
			GameObject.FindGameObjectWithTag("Timer").GetComponent<TimerManager>().StartTimer();
		}
	}

	void GenerateInputManager(){
		Instantiate(gameInputManager, transform.position, transform.rotation);
	}

	void GenerateGameName() {
		Instantiate (gameName, transform.position, transform.rotation);
	}

	void GenerateCredits() {
		Instantiate (credits, transform.position, transform.rotation);
	}

	void GenerateUpdates() {
		Instantiate (updates, transform.position, transform.rotation);
	}

	void GenerateTutorial() {
		Instantiate (tutorial, transform.position, transform.rotation);
	}

	void GenerateWorld1() {
		Instantiate (world1, new Vector2(0, -0.75f), transform.rotation);
	}

	void GenerateWorld2() {
		Instantiate (world2, new Vector2(1.3f, 1.30f), transform.rotation);
	}

	void GenerateWorld3() {
		Instantiate (world3, new Vector2(-1.3f, -1.90f), transform.rotation);
	}

	void GenerateWorld4() {
		Instantiate (world4, new Vector2(1.30f, -1.90f), transform.rotation);
	}

	void GeneratePro() {
		Instantiate (pro, new Vector2(0f, -0.3f), transform.rotation);
	}

	/// <summary>
	/// Counts calls, and on exactly the numOfUnderline-th call (5 by default) enables the renderers
	/// of all objects tagged Underline at once; later calls pass that count and do not repeat it.
	/// </summary>
	public void UnderLineGenerated(){
		numOfUnderlineGenerated++;
		Debug.Log(numOfUnderlineGenerated);
		if (numOfUnderline == numOfUnderlineGenerated) {
			GameObject[] temp = GameObject.FindGameObjectsWithTag("Underline");
			for(int i = 0; i < temp.Length; i++){
				temp[i].GetComponent<SpriteRenderer>().enabled = true;
			}
		}
	}
}
