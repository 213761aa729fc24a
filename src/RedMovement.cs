using UnityEngine;
using System.Collections;

/// <summary>
/// Red disk: launched at the player; in 1 of 4 cases it steers toward the player every frame, in
/// another 1 of 4 it gets a second push after 1.75 seconds.
/// </summary>
public class RedMovement : MonoBehaviour {

	public float speed;
	public Vector2 target;
	public Vector2 directiontoTarget;
	public int minSpeed = 0;
	public int maxSpeed = 0;
	public int warp = 0;
	public int smallorbig = 0;
	public bool hasBoomeranged;
	public int i;
	
	public Camera camera;
	// Use this for initialization
	void Start ()
	{
		camera = Camera.main;
		// Values 0 to 3: 0 tracks every frame, 1 gets the delayed second push.
		warp = Random.Range (0,4);
		smallorbig = Random.Range (0,4);



		if (smallorbig != 2)
		{
			
			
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
			speed = speed/10f;
			
		
			// Draws a Line
			target = PlayerInteraction.location; 
			directiontoTarget.x= target.x - transform.position.x;
			directiontoTarget.y = target.y - transform.position.y;
			
			// Adds that Force
			rigidbody2D.AddForce (directiontoTarget * speed);
			
			// Removes it after a specified amount of tiem
			
			Destroy(gameObject, 30);
		}
		else
		{
			transform.localScale+= new Vector3(.1f,.1f,0);
			switch(Level.currentLevel)
			{
				case 1 :
					minSpeed = 125;
					// The upper bound is 350 here against 425 in Movement for the matching case.
					maxSpeed = 350;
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
			
			
			// Draws a Line
			target = PlayerInteraction.location; 
			directiontoTarget.x= target.x - transform.position.x;
			directiontoTarget.y = target.y - transform.position.y;
			
			// Adds that Force
			rigidbody2D.AddForce (directiontoTarget * speed);
			
			// Removes it after a specified amount of tiem
			
			Destroy(gameObject, 30);
		}
		// Big disks are excluded; the 80 to 110 speed is used only by the second push.
		if (warp == 1 && smallorbig != 2 && !hasBoomeranged)
		{
			
			Debug.Log ("Hasnt boomed");
			speed = Random.Range (80,110);
			
			StartCoroutine (wait());
		}
		
		
		
	}
	
	void Update()
	{
		// Deletes it when out of the view
		
		if ( transform.position.x < camera.ViewportToWorldPoint(new Vector3(-0.1f,0,0)).x || transform.position.x > camera.ViewportToWorldPoint(new Vector3(1.1f,0,0)).x  || transform.position.y  < camera.ViewportToWorldPoint(new Vector3(0,-0.1f,0)).y  ||  transform.position.y > camera.ViewportToWorldPoint(new Vector3(0,1.1f,0)).y  )
		{
			
			
			Destroy (gameObject);
			Debug.Log ("Object Destroyed");
		}
		
		
		
		//Sets Warp intervals to slowly track player and the speed to go towards player
		
		if (warp == 0  && smallorbig != 2)
		{
			
			// A small random force of 1 to 2 times the distance is applied each frame, so the pull
			// is stronger the farther away the disk is.
			speed = Random.Range (1f,2f);
			target = PlayerInteraction.location;
			directiontoTarget.x= target.x - transform.position.x;
			directiontoTarget.y = target.y - transform.position.y;
			
			// Adds that Force
			rigidbody2D.AddForce (directiontoTarget * speed);
			
		}
	}
	
	
	
	void Boomerang()
	{
		
		target = PlayerInteraction.location;
		directiontoTarget.x= target.x - transform.position.x;
		directiontoTarget.y = target.y - transform.position.y;
		
		// Adds that Force
		rigidbody2D.AddForce (directiontoTarget * speed);
		Debug.Log ("boom");
		hasBoomeranged = true;
		
	}
	
	/// <summary>
	/// Second push 1.75 seconds after spawn, aimed at the player's position at that moment.
	/// </summary>
	IEnumerator wait()
	{
		Debug.Log ("Waiting to boom");
		yield return new WaitForSeconds(1.75f);
		Boomerang();
	}
	
}
