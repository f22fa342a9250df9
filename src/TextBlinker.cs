/*
 * Toggles the TextMesh alpha roughly every half second, because RoundToInt reaches 1 once timer
 * passes 0.5.
 */
using UnityEngine;

public class TextBlinker : MonoBehaviour {


	public Color fontColor = Color.black;
	bool trigger=false;
	float timer=0;


	// Update is called once per frame
	void Update () {
	
		timer += Time.deltaTime;

		if(Mathf.RoundToInt(timer) == 1){
			timer = 0;

			trigger = !trigger;
		}


		fontColor .a = trigger?0:255;
		gameObject.GetComponent<TextMesh>().color = fontColor;
	}
}
