/*
 * Builds the pro-features overlay. The blur is spawned at once, then the logo, text, buy button
 * and no button through Invoke at 0, 0.1, 0.2 and 0.3 seconds. All pieces are parented here, so
 * destroying this object removes the whole overlay.
 */
using UnityEngine;

public class ProFeaturesManager : MonoBehaviour {
	public GameObject text; 
	public GameObject buyBtn; 
	public GameObject noBtn; 
	public GameObject blur; 
	public GameObject logo; 
	public float textPos; 
	public float buyPos, noPos; 
	public float logoPos; 
	// Use this for initialization
	void Start () {
		// The blur sits at z -2, behind the other pieces at z -5.
		GameObject goInstance = Instantiate(blur, new Vector3(0,0,-2), transform.rotation) as GameObject; 
		goInstance.transform.parent = transform; 

		// Even a zero delay runs through Invoke, which keeps the same call path as the later
		// pieces.
		Invoke("GenerateLogo", 0); 
		Invoke("GenerateText", 0.1f); 
		Invoke("GenerateBuyBtn", 0.2f); 
		Invoke("GenerateNoBtn", 0.3f);
	}
	
	void GenerateLogo()
	{
		GameObject go = Instantiate(logo, new Vector3(0, logoPos, -5), transform.rotation) as GameObject; 
		go.transform.parent = transform;
	}

	void GenerateText()
	{
		GameObject go = Instantiate(text, new Vector3(0, textPos, -5), transform.rotation) as GameObject; 
		go.transform.parent = transform;
	}

	void GenerateBuyBtn()
	{
		GameObject go = Instantiate(buyBtn, new Vector3(0, buyPos, -5), transform.rotation) as GameObject; 
		go.transform.parent = transform;
	}


	void GenerateNoBtn()
	{
		GameObject go = Instantiate(noBtn, new Vector3(0, noPos, -5), transform.rotation) as GameObject; 
		go.transform.parent = transform;
	}
}
