/*
 * Returns to the menu when the first touch lands on the menu collider while no ad is showing;
 * without the ad-free purchase it shows an interstitial and leaves the scene change to the ad's
 * close callback.
 */
using UnityEngine;

public class BacktoMenu : MonoBehaviour {
		
	public Camera camera;
	public Collider2D menucollider;
	public static bool toMenu = false;
	bool audioPlayed;
	public bool AddFree;
	
	void Start(){
		
		AddFree = MakePurchase.RAExists;}
	// Update is called once per frame
	void Update () {
		
		if (Input.touches.Length > 0){
			
			if (menucollider.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y)))  && !ChartboostSDK.Chartboost.isImpressionVisible()){

				if (SFXToggle.toggleSFX == true && !audioPlayed){
					audio.Play ();
					// Stops the click sound from replaying on each frame of a held touch.
					audioPlayed = true;
						}
						
						if (AddFree == false && Random.Range(0,1) == 0){
						Debug.Log ("Here comes the ad");
						ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
						toMenu = true;}
						
						else Application.LoadLevel (1);

				SettingsButtonToSettings.fromSettings = true;
				SettingsButtonToSettings.toSettings = false;
			}}
	}
}
