/*
 * Shows and flips the music on/off switch, keeps the choice in the static toggleMusic flag for
 * other scripts, and slides the switch into view with the settings screen.
 */
using UnityEngine;

public class MusicToggle : MonoBehaviour {
	
	public Vector3 destination;
	public int speed = 1;
	public Sprite on;
	public Sprite off;
	public SpriteRenderer renderer;
	public Camera camera;
	public static bool toggleMusic = true;
	int lastTouchState = 0;
	
	// Use this for initialization
	void Start () {
		
		
		// A stored 1 means off and 2 means on; any other value, including the 0 returned for a
		// missing key, is replaced by 2, and the flag keeps its default of true.
		if (PlayerPrefs.GetInt("toggleMusic") != 1 && PlayerPrefs.GetInt("toggleMusic") != 2)
		{
			PlayerPrefs.SetInt("toggleMusic", 2);
		}
		else if (PlayerPrefs.GetInt("toggleMusic") == 1)
		{
			toggleMusic = false;
		}
		else if (PlayerPrefs.GetInt("toggleMusic") == 2)
		{
			toggleMusic = true;
		}
		
		
		
		if( toggleMusic == true)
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
			destination = new Vector3 (transform.position.x, .2719366f, -1f);
			Move();
		}
		else if (SettingsButtonToSettings.fromSettings == true)
		{
			destination = new Vector3 (transform.position.x, -8.958063f, -1f);
			Move ();
		}
		
		if (Input.touches.Length>0 && lastTouchState==0)
		{
			if (collider2D.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y))))
			{
				// The current sprite, not toggleMusic, decides which way the switch flips, so the
				// two must stay in step.
				if (renderer.sprite == off)
				{
					
					renderer.sprite = on;
					toggleMusic = true;	
					if (SFXToggle.toggleSFX)
						audio.Play ();
				}
				else{
					renderer.sprite = off;
					toggleMusic = false;
					if (SFXToggle.toggleSFX)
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
