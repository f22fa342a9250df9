/*
 * Builds the remove-ads overlay the same way as the pro-features one. The blur comes first, then
 * the text, logo, buy button and no button every 0.1 seconds through Invoke. Every piece is
 * parented here so one Destroy removes the whole overlay.
 */
using UnityEngine;

public class REmoveAdsManager : MonoBehaviour {
    public GameObject text;
    public GameObject buyBtn;
    public GameObject noBtn;
    public GameObject blur;
    public GameObject logo;
    public float textPos;
    public float buyPos, noPos;
    public float logoPos;
    // Use this for initialization
    void Start()
    {
        // The blur is at z -2, and the other pieces use z -7.
        GameObject goInstance = Instantiate(blur, new Vector3(0, 0, -2), transform.rotation) as GameObject;
        goInstance.transform.parent = transform;

        // The text appears before the logo here, unlike in the pro-features overlay.
        Invoke("GenerateText", 0);
        Invoke("GenerateLogo", 0.1f);
        Invoke("GenerateBuyBtn", 0.2f);
        Invoke("GenerateNoBtn", 0.3f);
    }

    void GenerateText()
    {
        GameObject go = Instantiate(text, new Vector3(0, textPos, -7), transform.rotation) as GameObject;
		go.transform.parent = transform;
    }


    void GenerateLogo()
    {
        GameObject go = Instantiate(logo, new Vector3(0, logoPos, -7), transform.rotation) as GameObject;
		go.transform.parent = transform;
    }

    void GenerateBuyBtn()
    {
        GameObject go = Instantiate(buyBtn, new Vector3(0, buyPos, -7), transform.rotation) as GameObject;
		go.transform.parent = transform;
    }

    void GenerateNoBtn()
    {
		GameObject go = Instantiate(noBtn, new Vector3(0, noPos, -7), transform.rotation) as GameObject;
		go.transform.parent = transform;
    }
}
