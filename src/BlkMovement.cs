/*
 * Launches a disk toward a random point near the screen centre with a one-off force and enlarges
 * it. It removes the disk after 45 seconds, or once it drifts half a viewport beyond any screen
 * edge. On contact it destroys other objects and halves other black disks.
 */
using UnityEngine;

public class BlkMovement : MonoBehaviour {
	public float speed;
	public Vector2 target;
	public Vector2 directiontoTarget;
	
	public int minSpeed;
	public int maxSpeed;
	public Camera camera;


	// Use this for initialization
	void Start () {

		camera = Camera.main;
		minSpeed = 100;
		maxSpeed = 1000;
		speed = Random.Range (minSpeed, maxSpeed);
		transform.localScale += new Vector3(1.5f ,1.5f, 0f);

		target.x = Random.Range (-100,100);
		target.x = target.x/100;
		target.y = Random.Range (-50,50);
		// Integer draws give x from -1.00 to 0.99 and y from -5.0 to 4.9.
		target.y = target.y/10;
		
		directiontoTarget.x = target.x - transform.position.x;
		directiontoTarget.y = target.y - transform.position.y;
		
		// The direction is not normalized, so the push grows with the distance to the target.
		rigidbody2D.AddForce (directiontoTarget* speed);
		
		Destroy (gameObject, 45);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (transform.position.x < camera.ViewportToWorldPoint(new Vector3(-0.5f,0f,0f)).x || 
		    transform.position.x > camera.ViewportToWorldPoint(new Vector3(1.5f,0f,0f)).x || 
		    transform.position.y < camera.ViewportToWorldPoint(new Vector3(0f,-0.5f,0f)).y || 
		    transform.position.y > camera.ViewportToWorldPoint(new Vector3(0f,1.5f,0f)).y){
			
			Destroy (gameObject);
			
		}}
		
	void OnCollisionEnter2D(Collision2D Coll){
		
		if (Coll.gameObject.name != "Player" && 
		    Coll.gameObject.name != "Black Disk(Clone)" &&
		    Coll.gameObject.name != "Black Disk"){
		
			Destroy (Coll.gameObject);}
			
			if (Coll.gameObject.name == "Black Disk(Clone)" ||
			Coll.gameObject.name == "Black Disk"){
				// Subtracting half of each axis halves the scale, so a scale of 2.5 becomes 1.25.
				Coll.transform.localScale -= new Vector3 (Coll.transform.localScale.x/2, Coll.transform.localScale.y/2, 0);}
				
	}

}
