/*
 * Draws the saved high score, stored as a count of seconds, as digit sprites in m:ss form, and
 * fades all four renderers together whenever other menu scripts raise their transition flags.
 */
using UnityEngine;

public class HSCounter : MonoBehaviour {
	
	public SpriteRenderer first;
	public SpriteRenderer second;
	public SpriteRenderer third;
	public SpriteRenderer fourth;


	public Sprite one, two, three, four, five, six, seven, eight, nine, zero, colon;
	
	public int seconds, minutes;
	public Color tempColor;
	public SpriteRenderer[] visibles;
	
	// Use this for initialization
	void Start () {
		Sprite[] numbers = { zero, one, two, three, four, five, six, seven, eight, nine, colon};
		int highscore = PlayerPrefs.GetInt ("High Score");
		Debug.Log (highscore);
		// first holds the units of the seconds, second the tens, third the colon and fourth the
		// minutes; a score of 125 gives 5 seconds and 2 minutes, shown as 2:05. A score of 0
		// changes no sprite, and 10 or more minutes leave the colon and minute slots unchanged.
		seconds = highscore % 60;
		minutes = highscore / 60;
		if(highscore != 0){first.sprite = numbers [seconds %10];
		}if(seconds >= 10 || minutes > 0) {second.sprite = numbers [seconds / 10];}
		if(minutes != 0 && minutes < 10) { third.sprite = colon; fourth.sprite = numbers [minutes];}
		visibles = new SpriteRenderer[]{first, second, third, fourth};
	}
	
	// Update is called once per frame
	void Update () {
		if (MenuPlayButton.PlayButtonPushed) {
			FadeOut();
		
				} else if (SettingsButtonToSettings.toSettings) {
			
			FadeOut();
		
				} else if (HTPButtonToSettings.toHTP) {
			FadeOut ();
						
                } else if (SettingsButtonToSettings.fromSettings) {
			FadeIn();
				} else if (HTPButtonToSettings.fromHTP) {
			FadeIn();
				}
			
	}
	void FadeIn(){
		// Only the first digit's alpha is checked, and each call moves every digit by 0.05, so a
		// full fade takes 20 frames.
		if (first.color.a < 1) {
			foreach(SpriteRenderer digit in visibles){
				Debug.Log ("Fading in...");
				tempColor = digit.color;
				tempColor.a += .05f;
				digit.color = tempColor;
				Debug.Log ("Done fading in!");
			}
		}
	}
	void FadeOut(){
		if (first.color.a > 0) {
			foreach(SpriteRenderer digit in visibles){
				Debug.Log ("Fading out...");
				tempColor = digit.color;
				tempColor.a -= .05f;
				digit.color = tempColor;
				Debug.Log ("Done fading out!");
			}
		}
	}
}
