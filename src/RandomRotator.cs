/*
 * Spins the object one full turn about z in a random direction. Unless isSquare is set, a timer
 * checks every randomDuration seconds and starts a spin with a one-in-six chance. Square objects
 * spin only when RotateSquare is called.
 */
using UnityEngine;

public class RandomRotator : MonoBehaviour {
	public float randomDuration; 
	public float minRotationSpeed, maxRotationSpeed; 
	float rotationSpeed; 
	float timer; 
	float zAngle; 
	bool canRotate; 
	int sign; 
	public bool isSquare; 
	// Use this for initialization
	void Start () {
		if(isSquare)
			return; 
		InvokeRepeating("CheckForRotation", 0, randomDuration); 
	}
	
	// Update is called once per frame
	void Update () {
		if(canRotate)
		{
			// The lerp factor is clamped at 1, so the angle reaches exactly 360 and the spin ends.
			// A rotationSpeed of 2 finishes the turn in 0.5 seconds.
			zAngle = Mathf.Lerp(0, 360, (Time.time - timer) * rotationSpeed);  
			transform.eulerAngles = new Vector3(0, 0, sign * zAngle); 
			if(zAngle == 360)
			{
				canRotate = false; 
			}

		}
	}

	void CheckForRotation()
	{
		// A check during a spin is skipped, so spins never overlap through the timer.
		if(canRotate)
			return; 
		int value = Random.Range(0,6); 
		if(value == 5)
		{
			rotationSpeed = Random.Range(minRotationSpeed, maxRotationSpeed); 
			// Values 0 to 10 give 6 even results out of 11, so clockwise and counterclockwise are
			// close to equally likely.
			sign = Random.Range(0, 11) % 2 == 0 ? 1 : -1; 
			timer = Time.time; 
			canRotate = true; 
		}
	}

	public void RotateSquare()
	{
		// Starts a spin at once, even if one is already running.
		sign = Random.Range(0, 11) % 2 == 0 ? 1 : -1;  
		timer = Time.time; 
		canRotate = true; 
		rotationSpeed = Random.Range(minRotationSpeed, maxRotationSpeed); 
	}
}
