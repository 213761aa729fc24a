/*
 * Raises the static currentLevel on a timer once scene index 2 loads: from 1 to 2 after 7 seconds,
 * to 3 after another 30, and to 4 after 30 more.
 */
using UnityEngine;
using System.Collections;

public class Level : MonoBehaviour {
	public static int currentLevel = 1;
	public int waitTime;

	
	public int ttSecond = 7;
	public int ttThird = 30;

	void Start () {
		if (Application.loadedLevel == 2) {
						currentLevel = 1;	
						
						Continue ();
				}

		
	}
	void Continue() {
		Debug.Log (currentLevel);

				switch (currentLevel) {
				case 1:
						Debug.Log ("waiting for the first time");
						waitTime = ttSecond;
						StartCoroutine (Wait (waitTime));
						break;

				case 2:
						Debug.Log ("4 second");
						waitTime = ttThird;
						StartCoroutine (Wait (waitTime));
						break;
				// Case 3 reuses the waitTime left from case 2. At level 4 no case matches, so the
				// chain stops.
				case 3:
						Debug.Log ("4 3");
						StartCoroutine (Wait (waitTime));
						break;
				
				}
		}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	
	
	
	
	
	
	IEnumerator Wait (int waitTime){

		yield return new WaitForSeconds(waitTime);

		currentLevel++;
		Continue ();
	}
	
	
}
