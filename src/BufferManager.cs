using UnityEngine;

public class BufferManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Opens scene 1, the menu, as soon as this scene starts.
		Application.LoadLevel (1);}

	// Update is called once per frame
	void Update () {
	
	}
}
