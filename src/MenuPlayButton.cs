/*
 * Drives the title-screen play button: a touch on it starts a shrink and fade, and once the
 * button's x scale reaches 0.17 or less the gameplay scene loads at level 1. It also follows the
 * static flags of SettingsButtonToSettings and HTPButtonToSettings, easing toward a settings or
 * how-to-play position or back home.
 */
using UnityEngine;
using Soomla.Store;

public class MenuPlayButton : MonoBehaviour {
	public static bool PlayButtonPushed;
	public Collider2D collider;
	public Camera camera;

	public float targetScale;
	public float shrinkSpeed;
	public bool shrinking;
	public AudioSource audio;

	public Vector3 destination = new Vector3 (-0.06028791f, 0.1f, -1f);
	public int speed = 1;
	
	public Vector3 atSettings;
	public Vector3 atHTP;
	public Vector3 home = new Vector3 (-0.06028791f, 0.0f, -1f);

	public SpriteRenderer logo;

	private Color tempColor;

	public SpriteRenderer HS1;
	public SpriteRenderer HS2;
	public SpriteRenderer HS3; 
	public SpriteRenderer HS4;
	public SpriteRenderer[] HSs;

	// Use this for initialization
	void Start () {
		// Both targets are offsets from the start position: settings sits 8.1 units above it and
		// how-to-play 15 units to the right.
		atSettings = new Vector3 (transform.position.x, transform.position.y + 8.1f, -1f);
		atHTP = new Vector3 (transform.position.x +15f, transform.position.y, -1f);
		HSs = new SpriteRenderer[] {HS1,HS2,HS3,HS4,logo};

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touches.Length>0)
		{
			// Touches are ignored while a Chartboost ad is on screen, and the sound plays only in
			// the Began phase, so a held touch plays it once.
			if (collider.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y))) == true && !ChartboostSDK.Chartboost.isImpressionVisible())
			{
				PlayButtonPushed = true;
				shrinking = true;
				if (SFXToggle.toggleSFX && Input.GetTouch(0).phase == TouchPhase.Began)
					audio.Play ();
			}
			
		}

		

		if (shrinking == true) 
		{
			foreach (SpriteRenderer HS in HSs) 
			{
				tempColor = HS.color;
				// Alpha drops by 0.1 each frame, so a sprite that starts opaque is fully clear
				// after ten shrinking frames.
				tempColor.a -= .1f;
				HS.color = tempColor;
				Debug.Log ("fading...");
			}
			transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(targetScale, targetScale, targetScale), Time.deltaTime * shrinkSpeed);
		}

		if (transform.localScale.x <= .17)
		{
			StartGameplay();
		}

		if (SettingsButtonToSettings.toSettings == true)
		{
			destination = atSettings;
			Move();
		}
		else if (SettingsButtonToSettings.fromSettings == true)
		{
			destination = home;
			Move ();
		}

		// This runs after the settings block, so if both flags are set, Move is called twice and
		// the second call heads for the how-to-play target.
		if (HTPButtonToSettings.toHTP == true)
		{
			destination = atHTP;
			Move();
		}
		else if (HTPButtonToSettings.fromHTP == true)
		{
			destination = home;
			Move ();
		}

	}

	void Move(){
		transform.position = Vector3.Lerp(transform.position, destination, Time.deltaTime * speed);
	}

	void StartGameplay()
	{
		SoomlaStore.StopIabServiceInBg();
		Level.currentLevel = 1;
		Application.LoadLevel("Gameplay");
		PlayButtonPushed = false;
	}
}
