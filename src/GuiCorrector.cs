/*
 * Scales the GUIText font to screen width: fontSize is quartered, multiplied by Screen.width and
 * truncated, so 0.2 on 800 pixels gives 40.
 */
using UnityEngine;

public class GuiCorrector : MonoBehaviour {

	public float fontSize;

	// Use this for initialization
	void Start () {
		fontSize /= 4;
		GetComponent<GUIText>().fontSize = (int) ((Screen.width) * fontSize);
	}

}
