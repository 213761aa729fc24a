using UnityEngine;

/// <summary>
/// Eases toward a fixed point every frame, with no condition.
/// </summary>
public class RedDotMenuSlide : MonoBehaviour {
	
	public Vector3 destination = new Vector3 (5.522808f, -3.1f, 0f);
	public int speed = 1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () { 
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * speed);
	}
}
