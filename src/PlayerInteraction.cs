/*
 * Runs the player disk: it publishes its position in the static location field for the disk
 * movement scripts, grows on blue disks, shrinks on red ones, and ends the round on black ones or
 * when it gets too small. The static stopwatch times a round and other scripts pause it. On game
 * over the disk shrinks to nothing and scene 3 loads, while in scene 4 a game over only sets the
 * tutorial step to 8.
 */
using UnityEngine;
using System.Diagnostics;

public class PlayerInteraction : MonoBehaviour {
	
	public AudioSource SoundSource;
	public AudioClip BlueUp;
	public AudioClip RedDown;
	public AudioClip BlackDown;
	public AudioClip GameOvernoise;

	public static Vector3 location;

	public bool shrinking;
	public static bool GameisOver = false;
	public static Stopwatch stopwatch = new Stopwatch();


	// Use this for initialization
	void Start () {
		GameisOver = false;
		stopwatch.Reset ();
		stopwatch.Start ();

		SoundSource.playOnAwake = false;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		location = this.transform.position;
		
		if (shrinking == true) 
		{
			// The fixed 0.05 factor ignores deltaTime, so the shrink still runs while GameOver
			// holds timeScale at 0; starting from scale 1, the scale falls below 0.001 after about
			// 135 frames.
			transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0f, 0f, 0f), .05f);
		}
		if (transform.localScale.x < .001)
		{
			Application.LoadLevel (3);
		}
		
	}
	
	void OnCollisionEnter2D(Collision2D Coll)
	{
		UnityEngine.Debug.Log ("Colided!");
		if (GameisOver == false)
		{
			// Names are checked with and without "(Clone)" because Unity adds that suffix to
			// instantiated copies.
			if (Coll.gameObject.name == "Black Disk"|| Coll.gameObject.name == "Black Disk(Clone)" )
			{
				SoundSource.clip = BlackDown;

				if (SFXToggle.toggleSFX)
					SoundSource.Play ();

				GameOver();	
			}
			
			if (Coll.gameObject.name == "Blue Disk"|| Coll.gameObject.name == "Blue Disk(Clone)" )
			{
				SoundSource.clip = BlueUp;
				if (SFXToggle.toggleSFX)
					SoundSource.Play ();
				
				Destroy(Coll.gameObject);

				if (Coll.transform.localScale.x == .1f)
					this.gameObject.transform.localScale += new Vector3(.06f,.06f,0);

				else
					this.gameObject.transform.localScale += new Vector3(.12f,.12f,0);
			}
			
			if (Coll.gameObject.name == "Red Disk" || Coll.gameObject.name == "Red Disk(Clone)")
			{
				UnityEngine.Debug.Log ("With red dot...");
				SoundSource.clip = RedDown;
				if (SFXToggle.toggleSFX)
					SoundSource.Play ();

				// A red hit that would leave the disk at 0.011 or less ends the game instead: at
				// scale 0.07, 0.07 - 0.06 = 0.01.
				if ((transform.localScale.x - .06) <= .011)
				{
					GameOver();
				}
				else
				{
				Destroy(Coll.gameObject);
					if (Coll.transform.localScale.x == .1f)
						this.gameObject.transform.localScale -= new Vector3(.06f,.06f,0);
					
					else
						this.gameObject.transform.localScale -= new Vector3(.12f,.12f,0);
				}

				if (Application.loadedLevel == 4){
					TutorialTextAlign.TutLevel = 8;
					return;
				}


			}

			// Check for Game Over 
			if (transform.localScale.x <= .01)
			{
				
				
				GameOver();
				
			}

		}

	}
	
	void GameOver()
	{

		if (Application.loadedLevel == 4)
		{
			TutorialTextAlign.TutLevel = 8;
			return;
		}
		if (GameisOver == false)
		{
			GameisOver = true;
			stopwatch.Stop ();
			
			Time.timeScale = 0;
			
			SoundSource.clip = GameOvernoise;
			//Wait One Second
			
			var timeondevice = Time.realtimeSinceStartup;
			
			// Spins for one real second, using realtimeSinceStartup because scaled time is
			// stopped.
			while (Time.realtimeSinceStartup < (timeondevice + 1))
			{}
			
			//Play a Sound
			
			if (SoundSource.isPlaying == false)
			if (SFXToggle.toggleSFX)
				SoundSource.Play ();
			
			//Shrink
			
			shrinking = true;
		}
	}
	
}
