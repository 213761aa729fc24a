using UnityEngine;

/// <summary>
/// Slides this object to a fixed point once the tutorial reaches step 4.
/// </summary>
public class MovetoPlace : MonoBehaviour {

	private Vector3 destination = new Vector3 (5.847226f, 0.9920212f, 0f);
	public int speed = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () { 
		if (TutorialTextAlign.TutLevel == 4)
			Move();
	}

	void Move(){
		// Lerping by deltaTime times speed eases the object in, so it approaches the destination
		// without a fixed arrival time.
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * speed);
	}
}
