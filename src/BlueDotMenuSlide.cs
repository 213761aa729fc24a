using UnityEngine;

public class BlueDotMenuSlide : MonoBehaviour {

	public Vector3 destination = new Vector3(5.522808f,2.58f,0f);
	public int speed = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Each frame covers a share of the remaining gap, easing toward destination.
		transform.position = Vector3.Lerp (transform.position, destination, Time.deltaTime * speed);}
}
