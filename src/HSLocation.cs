using UnityEngine;

public class HSLocation : MonoBehaviour {
	
	public Camera camera;
	
	
	// Use this for initialization
	void Start () {
		// Keeps the object 1 world unit left of the screen's right edge at a fixed height,
		// whatever the aspect ratio.
		gameObject.transform.position = new Vector3 (camera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x - 1f,3.591874f, 0);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
