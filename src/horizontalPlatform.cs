using UnityEngine;

/// <summary>
/// Platform that moves back and forth along x between two way points, turning within 0.3 units of
/// either end.
/// </summary>
public class horizontalPlatform : MonoBehaviour {
	public float moveSpeed = 3;
	public Transform startPoint;
	public Transform endPoint;
	private float gapLength;
	private float maxLength;
	private float startTime;
	private bool goRight = true;
	
	// Use this for initialization
	void Start () {
		//Get the length between the start and end points
		//this is the maximum stretch for the platform
		maxLength = Vector2.Distance(startPoint.position, endPoint.position);
		// startTime is stored but the movement does not read it.
		startTime = Time.time;
	}
	
	//Calculates the distance between whatever way-point is in the transform to keep track of
	//when the platform should turn around
	void FixedUpdate () {
		if (goRight == true) {
			// Distance to the point currently targeted; Update reads it to decide when to turn.
			gapLength = Vector2.Distance(transform.position, endPoint.position);
		} else {
			gapLength = Vector2.Distance(transform.position, startPoint.position);
		}
	}
	
	// Update is called once per frame
	void Update () {
		//Check the distance between the current point and the target point. when it gets closer than 0.3
		//then start the return 
		if (gapLength > 0.3) {
			if (goRight == true) {
				// Only x velocity is set; y is kept from physics.
				rigidbody2D.velocity = new Vector2(1.0f*moveSpeed,rigidbody2D.velocity.y);
			} else {
				rigidbody2D.velocity = new Vector2(1.0f*-moveSpeed,rigidbody2D.velocity.y);
			}
		} else { 
			//Calculate wether we should switch direction
			//we can vary the direction by calculating the distance to the start
			//the direction switches from end to end
			float startWhich = Vector2.Distance(transform.position, startPoint.position);
			float endWhich = Vector2.Distance(transform.position, endPoint.position);
			
			// Turns toward whichever end is farther, so the platform heads back from the end it
			// just reached.
			if (startWhich > endWhich) {
				goRight = false;
			} else {
				goRight = true;
			}
		}
	}
}
