/*
 * Handles a touch on the replay button of the game-over screen: it plays a click once, then either
 * shows a Chartboost interstitial or loads scene 2.
 */
using UnityEngine;

public class ReplayGame : MonoBehaviour {

	public Camera camera;
	public Collider2D backcollider;
	public static bool loadGameplay = false;
	public bool AddFree;
	private bool audioPlayed;

	// Use this for initialization
	void Start () {
		PlayerInteraction.stopwatch.Reset ();
        AddFree = MakePurchase.RAExists;

		loadGameplay = false;
		Level.currentLevel = 1;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touches.Length>0) 
		{
			if (backcollider.OverlapPoint (camera.ScreenToWorldPoint (new Vector2 (Input.GetTouch(0).position.x,Input.GetTouch(0).position.y))) && !ChartboostSDK.Chartboost.isImpressionVisible())
			{
				if (SFXToggle.toggleSFX && !audioPlayed)
				{
					audio.Play();
					audioPlayed = true;
				}
                // Ad-free players always skip the ad; others get one with chance 1 in 7, since
                // Random.Range(0,7) returns 0 to 6. After an ad, loadGameplay stays true, so later
                // touches no longer load scene 2 here.
                if (!AddFree && Random.Range(0,7) == 1)
                {
					Debug.Log ("Here comes the ad");
                    ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
                    loadGameplay = true;
                }
                else if (!loadGameplay)
                    Application.LoadLevel(2);

			}

		}
	}
}
