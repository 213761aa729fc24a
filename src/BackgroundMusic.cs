/*
 * Keeps one music player alive across scene loads; while music is on, it starts a random clip one
 * second after the last ends, and stays silent in level 3 or after game over in level 2.
 */
using UnityEngine;

public class BackgroundMusic : MonoBehaviour {

	public AudioClip aud1;
	public AudioClip aud2;
	public AudioClip aud3;
	public AudioClip aud4;
	public AudioClip aud5;
	public AudioClip aud6;
	public AudioClip aud7;
	public AudioClip aud8;
	public AudioClip aud9;
	public AudioClip aud10;

	public AudioClip[] AudList;

	void Awake(){

		DontDestroyOnLoad (gameObject);
		
		AudList = new AudioClip[]{aud1,aud2,aud3,aud4,aud5,aud6,aud7,aud8,aud9,aud10};
	}

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (MusicToggle.toggleMusic == true){
		if (Application.loadedLevel == 3 || (PlayerInteraction.GameisOver == true && Application.loadedLevel == 2)){
			audio.Stop ();}
		else if (audio.isPlaying == false){
			// Integer Random.Range excludes the upper bound, so the index runs from 0 to 9.
			audio.clip = AudList[Random.Range (0,AudList.Length)];
			audio.PlayDelayed (1);}}
		else audio.Stop ();
	}
}
