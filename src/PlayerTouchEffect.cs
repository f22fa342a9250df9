using UnityEngine; 

public class PlayerTouchEffect : MonoBehaviour {
	public Vector3 destinationScale; 
	public float speed; 
	Vector3 scale; 
	public bool canAnim; 
	public bool loop; 
	float startTime; 


	void Start () {
		scale = transform.localScale; 
		startTime = Time.time; 
	}
	

	void Update () {
		if(canAnim)
		{
			// Each frame eases from the current scale, and the step grows with time since StartAnim.
			// Once it matches destinationScale the scale snaps back to 0.7.
			scale = Vector3.Lerp(scale, destinationScale, (Time.time - startTime) * speed); 
			transform.localScale = scale; 
			if(scale == destinationScale)
			{
				canAnim = false; 
				
				transform.localScale = scale = new Vector3(0.7f, 0.7f, 1.0f); 
			}
		}

	}

	public void StartAnim()
	{
		canAnim = true; 
		startTime = Time.time; 
	}
}
