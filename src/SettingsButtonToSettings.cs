/*
 * Runs a settings button that, when tapped, shrinks, slides to a corner and swaps to the Up
 * sprite; tapping it again grows it and slides it back home while saving the audio toggles. The
 * static toSettings and fromSettings flags are shared state that SettingsDropdown also reads, and
 * the HTPButtonToSettings and MenuPlayButton flags can redirect the button too. All motion goes
 * through Move, which runs again every frame while a flag stays set.
 */
using UnityEngine;

public class SettingsButtonToSettings : MonoBehaviour 
{
	public int speed = 1;
	public static bool toSettings;
	public static bool fromSettings;
	public bool toSettings2;
	public bool fromSettings2;
	public Collider2D collider;
	public Camera camera;
	public Vector3 destination;
	public Sprite Up;
	public Sprite Settings;
	public SpriteRenderer renderer;
	public Vector3 home = Vector3.zero;
	public Vector3 atHTP;
	public Vector3 homeScale = Vector3.zero;
	public AudioSource audio;

	void Awake()
	{
		// Pins the button to the right screen edge, inset by half its width plus 0.15 units; atHTP
		// is the same spot 25 units further right.
		gameObject.transform.position = new Vector3 (camera.ScreenToWorldPoint(new Vector3 (Screen.width, 0f, 0f)).x - renderer.bounds.size.x / 2 -.15f, 
		                                             -2.092524f, -1f);
		home = gameObject.transform.position;
		atHTP = new Vector3 (transform.position.x + 25, transform.position.y, -1);
		toSettings = false;
		collider.enabled = false;
	}

	void Update () 
	{
		toSettings2 = toSettings;
		fromSettings2 = fromSettings;

	  	// A tap opens settings only when the Settings sprite is showing, the button is at its low
	  	// position and no Chartboost ad is visible.
	  	if ((Input.touches.Length > 0) && (collider.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y)))) && (renderer.sprite == Settings) && ((transform.position.y <= -2f) && (!ChartboostSDK.Chartboost.isImpressionVisible())))
	  	{
						Debug.Log ("toSettings");
						if (home == Vector3.zero) {
								homeScale = transform.localScale;
						}
						toSettings = true;
						fromSettings = false;
						HTPButtonToSettings.fromHTP = false;
						if (SFXToggle.toggleSFX)
								audio.Play ();
		} 
	 	else if ((Input.touches.Length > 0) && (collider.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y)))) && (renderer.sprite == Up) && (transform.position.y >= 3.1f ))
		{
				toSettings = false;
				fromSettings = true;
				if (SFXToggle.toggleSFX)
					audio.Play();
		}
		if (toSettings == true)
		{
			destination = new Vector3 (6.524952f, 3.48941f, -1);
			// Scale drops by 0.1 per frame, and the Up sprite, which the return tap needs, appears
			// only once the scale is at most about 0.525.
			if (transform.localScale.x > .5247225f)
			{
				transform.localScale -= new Vector3(.1f, .1f, 0f);
			}
			else
			{
				renderer.sprite = Up;
			}
			Move();
		}
		else if (fromSettings == true)
		{
			if (MusicToggle.toggleMusic == true)
			{
				// Toggles are stored as 2 for on and 1 for off, and they are rewritten every frame
				// while fromSettings stays set.
				PlayerPrefs.SetInt("toggleMusic", 2);
			}
			else
			{
				PlayerPrefs.SetInt("toggleMusic", 1);
			}
			if (SFXToggle.toggleSFX == true)
			{
				PlayerPrefs.SetInt("toggleSFX", 2);
			}
			else
			{
				PlayerPrefs.SetInt("toggleSFX", 1);
			}
			PlayerPrefs.Save();
			destination = home;
			if (transform.localScale.x < .9778051f)
			{
				transform.localScale += new Vector3(.1f, .1f, 0f);	
			}	
			else
			{
				renderer.sprite = Settings;
			}
			Move();
		}
		if (HTPButtonToSettings.toHTP == true)
		{
			destination = atHTP;
			Move();
		}
		else if (HTPButtonToSettings.fromHTP == true)
		{
			destination = home;
			Move();
		}
		if (MenuPlayButton.PlayButtonPushed == true)
		{
			// The target is recomputed from the current position each frame, so the button keeps
			// sliding right while the flag holds.
			destination = new Vector3 (transform.position.x + 8, transform.position.y, transform.position.z);
			Move ();
		}
		collider.enabled = true;
	}

	void Move() 
	{
		// With t = deltaTime × speed, each frame covers a share of the remaining gap (at 60 fps
		// and speed 1, about 1/60 of it), so the motion eases out.
		transform.position = Vector3.Lerp (transform.position, destination, Time.deltaTime * speed);
	}
}
