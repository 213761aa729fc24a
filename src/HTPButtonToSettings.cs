/*
 * Places the how-to-play button at the left screen edge and starts the move to the how-to-play
 * screen when it is touched. Each frame it slides toward a target chosen from its own static flags
 * and those of the settings and play buttons. Other scripts such as HTPSlidein read toHTP and
 * fromHTP, so setting them here drives their motion as well.
 */
using UnityEngine;

public class HTPButtonToSettings : MonoBehaviour {
	public static bool toHTP;
	public static bool fromHTP;
	public bool toHTP2, fromHTP2;
	public Collider2D collider;
	public Camera camera;
	public Vector3 destination;
	public Vector3 home = new Vector3(0f, 0f, 0f);
	public Vector3 atHTP = new Vector3(18f, 6.496674f, -1f);
	public Vector3 homeScale = Vector3.zero;
	public int speed = 1;
	public Sprite Back;
	public Sprite HTP;
	public SpriteRenderer renderer;
	public Vector3 atSettings;
	public AudioSource audio;
	private Color tempColor;
	public SpriteRenderer logo;
	
	// Use this for initialization
	void Awake () {
		// The left screen edge plus half the sprite width and 0.1 keeps the button fully on
		// screen; home and atSettings, 15 units higher, are taken from this spot.
		gameObject.transform.position = new Vector3 (camera.ScreenToWorldPoint(new Vector3(0,0,0)).x + renderer.bounds.size.x/2+.1f, -.7907797f, -1f);
		home = gameObject.transform.position;
		atSettings = new Vector3(transform.position.x, transform.position.y + 15f, -1f);
		toHTP = false;
	}
	
	// Update is called once per frame
	void Update () {
		toHTP2 = toHTP;
		fromHTP2 = fromHTP;
				{
			
			
			
				if (Input.touches.Length > 0) {
						if (collider.OverlapPoint (camera.ScreenToWorldPoint(new Vector2(Input.GetTouch (0).position.x ,Input.GetTouch (0).position.y)))
				    && renderer.sprite == HTP) {
							if(transform.position.x < -5 && !ChartboostSDK.Chartboost.isImpressionVisible()){
								if(homeScale == Vector3.zero)
									{
									homeScale = transform.localScale;
										
									}
							toHTP = true;
							fromHTP = false;
							SettingsButtonToSettings.fromSettings = false;
								if(SFXToggle.toggleSFX == true)
								{
								audio.Play();
								}
					}
				}
			}
			
		}
		// Lerp only approaches atHTP at x 18, so the scene is loaded as soon as the button passes
		// 13.
		if (transform.position.x > 13) {
			Application.LoadLevel("Tutorial");
		}
		if (toHTP == true) {
	


			
			destination = atHTP;
			fadeout();


			Move ();
			
			Debug.Log ("moving...");
			
		}
		if (SettingsButtonToSettings.toSettings == true) {
			
			
			destination = atSettings;

			Move ();
			
		} else if (SettingsButtonToSettings.fromSettings == true) {
			
			destination = home;
			
			Move ();
			
		}

		if (MenuPlayButton.PlayButtonPushed == true) {
			// The target is rebuilt 7 units left of the current spot every frame, so at speed 1
			// the button keeps moving left at about 7 units per second.
			destination = new Vector3(transform.position.x -7f, transform.position.y, transform.position.z);
			Move();
		}
		
		
	}
	void Move() {
		transform.position = Vector3.Lerp (transform.position, destination, Time.deltaTime * speed);
	}
	void fadeout(){
		
			Debug.Log ("Fading out...");
			tempColor =logo.color;
			tempColor.a -= .05f;
			logo.color = tempColor;
			Debug.Log ("Done fading out!");
		

	}
	
	
}
