/*
 * Slides the settings panel vertically, keeping its x, toward y −4.45 while settings open and y
 * −13.68 while they close, using the static flags from SettingsButtonToSettings and the same
 * easing Lerp.
 */
using UnityEngine;

public class SettingsDropdown : MonoBehaviour {
	
	public int speed = 1;
	public Vector3 destination;

	void Start () {}

	void Update () 
	{
		if (SettingsButtonToSettings.toSettings == true)
		{
			destination.x = transform.position.x;
			destination.y = -4.45f;
			Move();
		}
		else if (SettingsButtonToSettings.fromSettings == true)
		{
			destination.x = transform.position.x;
			destination.y = -13.68f;
			Move();
		}
	}

	void Move() 
	{
		transform.position = Vector3.Lerp (transform.position, destination, Time.deltaTime * speed);
	}
}
