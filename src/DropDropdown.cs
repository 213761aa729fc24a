/*
 * Shows one random message sprite shortly after start, using the three high-score sprites when
 * Scorekeeper.highScore is set and the five ordinary ones otherwise, while the object glides
 * toward destination every frame.
 */
using UnityEngine;
using System.Collections;

public class DropDropdown : MonoBehaviour {

	public Sprite message1;
	public Sprite message2;
	public Sprite message3;
	public Sprite message4;
	public Sprite message5;
	public Sprite HSmessage1;
	public Sprite HSmessage2;
	public Sprite HSmessage3;
	public SpriteRenderer renderer;
	
	public Vector3 destination = new Vector3(-3.673319f, 2.13f, 0);
	public int speed = 1;


	// Use this for initialization
	void Start () {
		// WaitForSeconds counts scaled time, so the timescale is reset to 1 first; at 0 the
		// delayed Initialize would never run and the Lerp in Update would not move.
		Time.timeScale = 1;
		StartCoroutine(Waitscript (0.05f));
	}
	
	void Initialize () {
		if (Scorekeeper.highScore == true) {
						Sprite[] randommessage = { HSmessage1, HSmessage2, HSmessage3 };
						renderer.sprite = randommessage[(Random.Range (0, randommessage.Length))];
						
				} else {

						Sprite[] randommessage = { message1, message2, message3, message4, message5};
						renderer.sprite = randommessage [(Random.Range (0, randommessage.Length))];



				}
	}
	void Update () {
		transform.position = Vector3.Lerp (transform.position, destination, Time.deltaTime * speed);
		


	}
	IEnumerator Waitscript(float wait){
		
		
		yield return new WaitForSeconds (wait);
		Initialize ();
	}
}
