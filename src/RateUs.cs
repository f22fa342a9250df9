/*
 * Shows a rating prompt unless the stored "RateStatus" flag is 1. Start can spawn a blur backdrop,
 * then schedules three Invoke calls so the text, the "sure" button and the "no" button appear 0.1
 * seconds apart. Every spawned object is parented to this transform. generateBlur also picks which
 * set of y positions is used.
 */
using UnityEngine;

public class RateUs : MonoBehaviour {

	public GameObject text1,text2,sure,notSure,blur;

	/// <summary>
	/// The ...Pos1 values apply when generateBlur is on and the ...Pos2 values when it is off.
	/// text1Pos is read only with blur on, because without blur only text2 is spawned.
	/// </summary>
	public float text1Pos,text2Pos1,text2Pos2,surePos1,surePos2,noPos1,noPos2;

	public bool generateBlur;

	// Use this for initialization
	void Start () {
	
		int rateStatusOn = PlayerPrefs.GetInt("RateStatus",0);

		if(rateStatusOn == 1)
			return;

		if(generateBlur == true){
			GameObject t;
			t = Instantiate(blur,new Vector3(0.0f,0.0f,-1.0f),transform.rotation) as GameObject;
			t.transform.parent = transform;
		}


		Invoke("GenerateText",0.1f);
		Invoke("GenerateSure",0.2f);
		Invoke("GenerateNo",0.3f);
	}

	void GenerateText(){
		if(generateBlur == true){
			GameObject t1,t2;
			t1 = Instantiate(text1,new Vector3(0.0f,text1Pos,-7.0f),transform.rotation) as GameObject;
			t1.transform.parent = transform;
			t2 = Instantiate(text2,new Vector3(0.0f,text2Pos1,-7.0f),transform.rotation) as GameObject;
			t2.transform.parent = transform;
		}
		else{
			GameObject t;
			t = Instantiate(text2,new Vector3(0.0f,text2Pos2,-7.0f),transform.rotation) as GameObject;
			t.transform.parent = transform;
		}
	}

	void GenerateSure(){
		if(generateBlur == true){
			GameObject t1;
			t1 = Instantiate(sure,new Vector3(0.0f,surePos1,-7.0f),transform.rotation) as GameObject;
			t1.transform.parent = transform;
		}
		else{
			GameObject t;
			t = Instantiate(sure,new Vector3(0.0f,surePos2,-7.0f),transform.rotation) as GameObject;
			t.transform.parent = transform;
		}
	}

	void GenerateNo(){
		if(generateBlur == true){
			GameObject t1;
			t1 = Instantiate(notSure,new Vector3(0.0f,noPos1,-7.0f),transform.rotation) as GameObject;
			t1.transform.parent = transform;
		}
		else{
			GameObject t;
			t = Instantiate(notSure,new Vector3(0.0f,noPos2,-7.0f),transform.rotation) as GameObject;
			t.transform.parent = transform;
		}
	}

}
