/*
 * Slides the camera one screen width left or right per call between numOfCards pages, and ignores
 * calls while a slide is running. In the World scene it also moves the highlighted page marker, a
 * child of the PageCounter object named by page number starting from 1.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour {

	public float speed;
	public int numOfCards;
	Vector3 destination;
	bool startMoving;
	float timer;
	int sceneIndex;
	int sceneLimit;
	public AudioClip fwd;
	public AudioClip bck;
	bool isSwipePossible = true;
	float horizontalScreenSize;
	GameObject pageCounter;
	
	void Start(){
		sceneIndex = 0;
		sceneLimit = numOfCards;
		Vector2 botleft = Camera.main.ScreenToWorldPoint(new Vector2(0, 0) );
		Vector2 botright = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0) );
		horizontalScreenSize = botright.x - botleft.x;
		pageCounter = GameObject.FindGameObjectWithTag("PageCounter");

	}

	public void MoveCamera(bool forwardDirection){
		if (!isSwipePossible) {
			return;
		}
		startMoving = false;
		if (forwardDirection) {
			GetComponent<AudioSource>().PlayOneShot(fwd);
			
			// The sound and destination come before the edge check, so on the last page the sound
			// plays but nothing moves.
			destination = new Vector3(transform.position.x + (horizontalScreenSize), transform.position.y, -10f);
			if(sceneIndex + 1 == sceneLimit){
				return;
			}
			if(Application.loadedLevelName == "World")
				pageCounter.transform.FindChild((sceneIndex + 1).ToString()).GetComponent<PageCounterManager>().IsCurrentPage(false);
			
			startMoving = true;
			sceneIndex++;
		} else {
			GetComponent<AudioSource>().PlayOneShot(bck);
			destination = new Vector3(transform.position.x - (horizontalScreenSize), transform.position.y, -10f);
			
			if(sceneIndex == 0){
				return;
			}
			
			if(Application.loadedLevelName == "World")	
				pageCounter.transform.FindChild((sceneIndex + 1).ToString()).GetComponent<PageCounterManager>().IsCurrentPage(false);
			
			startMoving = true;
			sceneIndex--;
		}
		timer = Time.time;
		isSwipePossible = false;
		if(Application.loadedLevelName == "World")
			pageCounter.transform.FindChild((sceneIndex + 1).ToString()).GetComponent<PageCounterManager>().IsCurrentPage(true);

	}

	// Update is called once per frame
	void Update () {
		if (startMoving) {
			// The Lerp factor grows with the time since the call and reaches 1 after 1/speed
			// seconds. At that point the position equals the destination exactly and swiping
			// reopens; speed 4 takes a quarter second.
			transform.position = Vector3.Lerp (transform.position, destination,(Time.time - timer) * speed);
			if(transform.position == destination){
				startMoving = false;
				isSwipePossible = true;
			}
		}
	}
}
