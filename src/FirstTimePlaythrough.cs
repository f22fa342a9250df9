/*
 * Builds a prompt at start. The blur backdrop appears at z -2 immediately. The text, yes button
 * and no button follow at z -5, a tenth of a second apart, each at x 0 and its configured height.
 */
using UnityEngine;

public class FirstTimePlaythrough : MonoBehaviour {

	public GameObject text;
	public GameObject yesBtn;
	public GameObject noBtn;
	public GameObject blur;

	public float textPos;
	public float yesPos;
	public float noPos;



	// Use this for initialization
	void Start () {
		Instantiate (blur, new Vector3(0, 0, -2f), transform.rotation);
		Invoke ("GenerateText", 0f);
		Invoke ("GenerateYesBtn", 0.1f);
		Invoke ("GenerateNoBtn", 0.2f);
	}

	void GenerateText() {
		Instantiate (text, new Vector3(0, textPos, -5f), transform.rotation);
	}

	void GenerateYesBtn() {
		Instantiate (yesBtn, new Vector3(0, yesPos, -5f), transform.rotation);
	}

	void GenerateNoBtn() {
		Instantiate (noBtn, new Vector3(0, noPos, -5f), transform.rotation);
	}
	
}
