using UnityEngine;

public class TutRedDotsAttack : MonoBehaviour {
	public GameObject wd;
	public float speed = 1.0f;
	Vector2 destination;
	private int x;
	public Vector2 directiontoTarget;

	
	//MAKE SURE THIS OBJECT HAS A RIGIDBODY ADDED----------------------------------
	
	public Camera camera; //Enter normal camera

	void Start () {
		destination = wd.transform.position;
		
	}
		
	// Update is called once per frame
	void Update () {
		if (TutorialTextAlign.TutLevel == 7) {
			Move ();
			// Leaves a margin of 0.4 viewport beyond each screen edge before destroying.
			if(transform.position.x < camera.ViewportToWorldPoint(new Vector3(-0.4f, 0,0)).x ||
	  			transform.position.x > camera.ViewportToWorldPoint(new Vector3(1.4f,0,0)).x ||
	   			transform.position.y < camera.ViewportToWorldPoint(new Vector3(0,-0.4f,0)).y ||
	   			transform.position.y > camera.ViewportToWorldPoint(new Vector3(0,1.4f,0)).y)
			{
				//DESTROYS THIS BULLET
				Destroy(this.gameObject);
				Debug.Log ("Object Destroyed");
				TutorialTextAlign.TutLevel = 9;
			}

		}
	}



	void Move()	{
		// Only the first call does work: x is never reset, so all 180 pushes land in one frame,
		// each with the same offset because the position doesn't change inside the loop.
		while (x < 180) { //IF YOU WANT THE OBJECT TO COME BACK UNDER YOUR CONTROL, MAKE THIS A TRUE BOOLEAN STATEMENT
			directiontoTarget.x = destination.x-transform.position.x;
			directiontoTarget.y = destination.y-transform.position.y;
			
			rigidbody2D.AddForce (directiontoTarget*speed);



			x++;
		}
	}
}
