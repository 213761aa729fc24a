using UnityEngine;

/// <summary>
/// Freezes time and dims the screen when the app is suspended; any touch resumes play.
/// </summary>
public class Pause : MonoBehaviour {

	public Color color = new Color();
	public GameObject pausedText;
	public SpriteRenderer shade;
	public bool paused = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touches.Length>0 && pausedText.activeSelf)
		{
			// Only a touch while the paused text shows resumes, so a round that is over stays frozen.
			resume ();
		}
	}

	/// <summary>
	/// Also called on resume with pauseStatus false, and still stops the stopwatch and freezes
	/// time.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		PlayerInteraction.stopwatch.Stop();
		paused = pauseStatus;
		color = shade.color;
		color.a = .5f;
		shade.color = color;
		
		Time.timeScale = 0;
		pausedText.SetActive(true);
	}
	
	void resume(){
		
		PlayerInteraction.stopwatch.Start();
		Time.timeScale = 1;
		pausedText.SetActive(false);
		// The loop runs entirely within one frame, so the shade disappears at once rather than
		// fading.
		while (shade.color.a > 0)
		{
			color = shade.color;
			color.a -= .001f;
			
			shade.color = color;
		}
	}
}
