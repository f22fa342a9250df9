/*
 * Counts down the level's time limit, starting one second after StartTimer, and shows it as mm:ss
 * on the TextMesh. It also removes the ten TimeBar children, named "10" down to "1", at equal
 * tenths of the limit. StopTimer freezes the count and cancels any pending removals. GetTimer
 * returns the remaining seconds used for grading.
 */
using UnityEngine;

public class TimerManager : MonoBehaviour {

	GameObject hider;

	float timeCounter;
	float timeLimit;

	bool gameStarted = false;

	string timer;

	int counter = 10;

	// Update is called once per frame
	void Update () {

		if(gameStarted){
			timeCounter -= Time.deltaTime;
			timer = Mathf.RoundToInt(timeCounter).ToString();

			if(Mathf.RoundToInt(timeCounter) < 0)
			{
				gameStarted = false;
				return;
			}



			timer = intToTime(Mathf.RoundToInt(timeCounter));
			gameObject.GetComponent<TextMesh>().text = timer;
		}
	}

	public void StartTimer(){
		
		timeLimit = GameObject.FindGameObjectWithTag("Saver").GetComponent<SaveLevelInformation>().GetTimeLimit();

		timeCounter = timeLimit;
		Invoke("EnableTimer",1.0f); //after slider hass been done then only start the timer
	}

	public void StopTimer(){
		this.CancelInvoke("RemoveTileInCounter");//remove the timer bar
		gameStarted = false;
	}

	public float GetTimer(){
		return timeCounter;
	}

	void EnableTimer(){
		gameStarted = true;

		float time = 0;

		// Example: a limit of 60 schedules removals at 6, 12, ... up to 60 seconds after enabling.
		for(int i=0;i<10;i++){

			time += timeLimit/10;
			Invoke("RemoveTileInCounter",time);


			}		
	}

	void RemoveTileInCounter(){

		Destroy(GameObject.FindGameObjectWithTag("TimeBar").transform.FindChild(counter.ToString()).gameObject);
		--counter;
		

	}

	/// <summary>
	/// Example: 125 seconds gives "02" and "05", so "02:05".
	/// </summary>
	string intToTime(int time) {
		string minutes = NormalizeTime(time/60);
		string seconds = NormalizeTime(time%60);
		return minutes + ":" + seconds;
	}
	
	string NormalizeTime(int temp) {
		
		if(temp < 10) {
			return "0" + temp.ToString();
		}
		return temp.ToString();
	}
}
