using UnityEngine;

public class LogoLocation : MonoBehaviour {

	public Camera camera;


	// Use this for initialization
	void Start () {
		// Puts the logo's left edge 0.1 units inside the screen's left edge at a fixed height.
		gameObject.transform.position = new Vector3 (camera.ScreenToWorldPoint(new Vector3(0, 0, 0)).x + renderer.bounds.size.x/2+.1f, 3.591874f, 0);

	}
	
	// Update is called once per frame
	void Update () {

	}
}
