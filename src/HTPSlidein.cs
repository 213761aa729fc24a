/*
 * Slides the panel to x -2.49 at speed 4 while HTPButtonToSettings.toHTP is set, or back to x
 * -16.25 at speed 5 while fromHTP is set. toHTP takes precedence.
 */
using UnityEngine;

public class HTPSlidein : MonoBehaviour {
	
	
	public Vector3 destination;
	public int speed = 1;
	
	// Use this for initialization
	void Start() {
	}
	
	// Update is called once per frame
	void Update() {
		if (HTPButtonToSettings.toHTP == true) {
			speed = 4;
			destination = new Vector3(-2.49f, transform.position.y, -1);
			Move();
			
		} else if (HTPButtonToSettings.fromHTP == true) {
			speed = 5;
			destination = new Vector3(-16.25f, transform.position.y, -1);
			Move();
			
		}
		
	}
	void Move() {
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * speed);
	}
}
