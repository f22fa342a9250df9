using UnityEngine; 

public class ZoomInOut : MonoBehaviour {
	public Vector3 destinationScale; 
	public float speed; 
	public bool loop; 
	Vector3 originalScale; 
	Vector3 target; 
	float startTime; 

	void Start () {
		originalScale = transform.localScale; 
		target = destinationScale; 
		startTime = Time.time; 
	}

	void Update () {
		if(loop)
		{
			// Eases toward the target as PlayerTouchEffect does; once there it turns back, so the
			// object grows and shrinks over and over.
			transform.localScale = Vector3.Lerp(transform.localScale, target, (Time.time - startTime) * speed); 
			if(transform.localScale == target)
			{
				target = (target == destinationScale) ? originalScale : destinationScale; 
				startTime = Time.time; 
			}
		}
	}
}
