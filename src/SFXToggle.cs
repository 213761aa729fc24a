/*
 * Shows and flips the sound-effect switch. The static toggleSFX flag it holds gates the sounds
 * played by the other scripts, and the switch slides in with the settings screen like the music
 * switch.
 */
using UnityEngine;

public class SFXToggle : MonoBehaviour {

	public Vector3 destination;
	public int speed = 1;
	public Sprite on;
	public Sprite off;
	public SpriteRenderer renderer;
	public Camera camera;
	public static bool toggleSFX = true;
	int lastTouchState = 0;

	// Use this for initialization
	void Start () {


		// A stored 1 means off and 2 means on; any other value, such as the 0 returned for a
		// missing key, is overwritten with 2.
		if (PlayerPrefs.GetInt("toggleSFX") != 1 && PlayerPrefs.GetInt("toggleSFX") != 2)
		{
			PlayerPrefs.SetInt("toggleSFX", 2);
		}
		else if (PlayerPrefs.GetInt("toggleSFX") == 1)
		{
			toggleSFX = false;
		}
		else if (PlayerPrefs.GetInt("toggleSFX") == 2)
		{
			toggleSFX = true;
		}



		if( toggleSFX == true)
		{
			renderer.sprite = on;
		}
		else
		{
			renderer.sprite = off;
		}
	}
		          
	// Update is called once per frame
	void Update () 
	{	
		if (SettingsButtonToSettings.toSettings == true)
		{
			destination = new Vector3 (transform.position.x, -1.922194f, -1f);
			Move();
		}
		else if (SettingsButtonToSettings.fromSettings == true)
		{
			destination = new Vector3 (transform.position.x, -11.15219f, -1f);
			Move ();
		}

		if (Input.touches.Length>0 && lastTouchState==0)
		{
			if (collider2D.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y))))
			{
				if (renderer.sprite == off)
				{

					renderer.sprite = on;
					toggleSFX = true;
					// The flag is already updated at this point, so the click sounds only when
					// switching on, never when switching off.
					if (toggleSFX)
						audio.Play ();
                }
                else{
					renderer.sprite = off;
					toggleSFX = false;
					if (toggleSFX)
						audio.Play ();
                }
			}
			
		}
		lastTouchState = Input.touches.Length;
	}
	
	
	void Move(){
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * speed);
	}
}
