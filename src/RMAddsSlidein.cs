/*
 * Slides this object vertically, keeping its x, to y -3.677694 while the settings screen opens and
 * back to -12.90769 when it closes, easing each frame by deltaTime times speed.
 */
using UnityEngine;

public class RMAddsSlidein : MonoBehaviour {

	public Vector3 destination;
	public int speed = 1;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () { 
		if (SettingsButtonToSettings.toSettings == true)
		{
			destination = new Vector3 (transform.position.x, -3.677694f, -1f);
			Move();
		}
		else if (SettingsButtonToSettings.fromSettings == true)
		{
			destination = new Vector3 (transform.position.x, -12.90769f, -1f);
			Move ();
		}
	}
	
	void Move(){
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * speed);
	}
}
