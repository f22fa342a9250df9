/*
 * Tracks how many puzzle solves remain, persists the count in PlayerPrefs and shows it on the
 * child "Text" mesh. isSolvePossible spends one solve if any remain. Otherwise it spawns the
 * proFeatures prefab, but only once, using a flag kept on InputManager. AddSolver earns one extra
 * solve for every five qualifying clears.
 */
using UnityEngine;

public class SolverManager : MonoBehaviour {

	int numOfSolveAvail;

	public GameObject proFeatures;
	// Use this for initialization

	int	ctrSolver;

	void Start () {
		// A first run with nothing stored starts with 15 solves.
		numOfSolveAvail = PlayerPrefs.GetInt("NumOfSolver",15);
		ctrSolver = PlayerPrefs.GetInt("CounterSolver",0);
		transform.FindChild("Text").GetComponent<TextMesh>().text = numOfSolveAvail.ToString();
	}
	
	public bool isSolvePossible(){
		if(numOfSolveAvail > 0)
		{
			numOfSolveAvail -= 1;
			transform.FindChild("Text").GetComponent<TextMesh>().text = numOfSolveAvail.ToString();
			PlayerPrefs.SetInt("NumOfSolver",numOfSolveAvail);
			return true;
		}

		bool isProFeaturePresent = GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().isProFeaturesPresent;

		if(!isProFeaturePresent){
			Instantiate(proFeatures,transform.position,transform.rotation);
			GameObject.FindGameObjectWithTag("InputManager").GetComponent<InputManager>().isProFeaturesPresent = true;
		}


		return false;


	}

	public void AddSolver(){
		GameObject save = GameObject.FindGameObjectWithTag("Saver");
		bool canAdd = save.GetComponent<SaveLevelInformation>().CanAddSolver();

		if(canAdd)
			ctrSolver += 1;
		// Example: the counter going from 4 to 5 adds a solve and resets the counter to 0. Both
		// values are persisted.
		if(ctrSolver == 5){
			numOfSolveAvail += 1;
			ctrSolver = 0;
			PlayerPrefs.SetInt("NumOfSolver",numOfSolveAvail);
		}

		PlayerPrefs.SetInt("CounterSolver",ctrSolver);
	}
}
