using UnityEngine;





/// <summary>
/// Moves a disk: sets a level-dependent start speed and pushes it toward a random point, then pulls
/// it toward the player each frame.
/// </summary>
public class Movement : MonoBehaviour {
	
	public float speed;
	public Vector2 target;
	public Vector2 directiontoTarget;
	public int minSpeed = 0;
	public int maxSpeed = 0;
	public int smallorbig = 0;
	
	public Camera camera;
	// Use this for initialization
	void Start ()
	{
		camera = Camera.main;
		// Values 0 to 3; 2 marks the larger, slower disk, about one in four.
		smallorbig = Random.Range (0,4);
		
		
		//1 out of 4 are im guessing
		if (smallorbig != 2)
		{
			
			
			// Level 4, where the level stops rising, keeps the speeds of level 3.
			switch(Level.currentLevel)
		{
			case 1 :
				minSpeed = 200;
				maxSpeed = 750;
				break;
			case 2 :
				minSpeed = 300;
				maxSpeed = 1000;
				break;
			case 3 :
			case 4 :
				minSpeed = 400;
				maxSpeed = 1200;
				break;
		}
			
			
		// Generates Random Speed
		speed = Random.Range (minSpeed, maxSpeed);
		// Integer range divided by 10, e.g. Random.Range(200,750) gives 20.0 to 74.9.
		speed = speed/10f;
		
		
		// Generates Random Target
		
		target.x = Random.Range(-100,100);
		// Target x falls in -1.00 to 0.99, e.g. 57 gives 0.57.
		target.x = target.x/100;
		target.y = Random.Range (-50,50);
		// Target y falls in -5.0 to 4.9, e.g. -23 gives -2.3.
		target.y = target.y/10;
		
		// Draws a Line
		directiontoTarget.x= target.x - transform.position.x;
		directiontoTarget.y = target.y - transform.position.y;
		
		// Adds that Force
		rigidbody2D.AddForce (directiontoTarget * speed);
		
		// Removes it after a specified amount of tiem
		
		Destroy(gameObject, 30);
			
			
			
		}
		else
		{
			// Big disks are 0.1 larger; the player checks a scale of exactly 0.1 to tell small
			// disks from big ones.
			transform.localScale+= new Vector3(.1f,.1f,0);
			switch(Level.currentLevel)
		{
			case 1 :
				minSpeed = 125;
				maxSpeed = 425;
				break;
			case 2 :
				minSpeed = 150;
				maxSpeed = 500;
				break;
			case 3 :
			case 4 :
				minSpeed = 200;
				maxSpeed = 600;
				break;
		}
			
			
		// Generates Random Speed
		speed = Random.Range (minSpeed, maxSpeed);
		speed = speed/10f;
		
		
		// Generates Random Target
		
		target.x = Random.Range(-100,100);
		target.x = target.x/100;
		target.y = Random.Range (-50,50);
		target.y = target.y/10;
		
		// Draws a Line
		directiontoTarget.x= target.x - transform.position.x;
		directiontoTarget.y = target.y - transform.position.y;
		
		// Adds that Force
		rigidbody2D.AddForce (directiontoTarget * speed);
		
		// Removes it after a specified amount of tiem
		
		Destroy(gameObject, 30);
		}
		// After the push, speed is reused as a factor between -1 and 0, so the per-frame force in
		// Update points away from the player.
		speed = Random.Range (-1f,0f);
		
		
	}
	
	void Update()
	{
		// Deletes it when out of the view
		
			if ( transform.position.x < camera.ViewportToWorldPoint(new Vector3(-0.1f,0,0)).x || transform.position.x > camera.ViewportToWorldPoint(new Vector3(1.1f,0,0)).x || transform.position.y  < camera.ViewportToWorldPoint(new Vector3(0,-0.1f,0)).y  ||  transform.position.y > camera.ViewportToWorldPoint(new Vector3(0,1.1f,0)).y  ) 
			{
			
			
				Destroy (gameObject);
			}
		
		// Uses the player position saved by PlayerInteraction in its own Update.
		target = PlayerInteraction.location;
		directiontoTarget.x= target.x - transform.position.x;
		directiontoTarget.y = target.y - transform.position.y;
		
		// Adds that Force
		rigidbody2D.AddForce (directiontoTarget * speed);
	}
}
