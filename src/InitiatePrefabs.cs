/*
 * Spawns disks in an endless loop: each Initialize picks a disk colour and a random screen edge,
 * creates the prefab just outside the view, then schedules itself again after a delay drawn from a
 * range set by Level.currentLevel.
 */
using UnityEngine;
using System.Collections;

public class InitiatePrefabs : MonoBehaviour {
	
	
	public Camera camera;
	
	public GameObject blue_disk;
	public GameObject red_disk;
	public GameObject black_disk;
	
	int waitTime;
	public int randMin;
	public int randMax ;
	public int chooseColor;
	public GameObject color;
	public float spawnX;
	public float spawnY;
	public int blackREPO = 0;
	
	// Use this for initialization
	void Start () {
		
		Initialize ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	
	void Initialize() {
		
		
		chooseColor = Random.Range (0, 100);
		
		
		
		
		// chooseColor runs from 0 to 99, so 0–60 gives red (61%), 61–98 gives blue (38%) and only
		// 99 gives black (1%). A black disk spawns 0.35 viewport units farther out.
		if (chooseColor <= 60) 
		{
			color = red_disk;
			blackREPO = 0;
		} else if (chooseColor <= 98) {
						color = blue_disk;
			blackREPO = 0;
				} else 
		{
						color = black_disk;
						
						blackREPO = 35;
				}
		
		switch (Level.currentLevel)
			
		{
		case 1:
			
			randMin = 0;
			randMax = 200;
			break;
		case 2:

			randMin = 0;
			randMax = 150;
			break;
		case 3:
			
			randMin = 0;
			randMax = 125;
			break;
		case 4:
			
			randMin = 0;
			randMax = 100;
			break;
		case 5:

			randMin = 0;
			randMax = 75;
			break;
		}
		
		
		// Edges 1 to 4 are left, top, right and bottom. Viewport coordinates run from 0 to 1, so
		// -0.1 and 1.1 lie just outside the view.
		int RandomSpawnEdge = Random.Range (1, 5);
		switch (RandomSpawnEdge) {
			
		case 1:
			spawnX = -10 - blackREPO;
			spawnX = spawnX/100;
			spawnY = Random.Range(0, 100);
			spawnY = spawnY/100;
			break;
			
		case 2:
			
			
			spawnX = Random.Range(0,100);
			spawnX = spawnX/100;
			spawnY = 110 + blackREPO;
			spawnY = spawnY/100;
			
			break;
			
		case 3:
			
			spawnX = 110 + blackREPO;
			spawnX = spawnX/100;
			
			spawnY = Random.Range(0,100);
			spawnY = spawnY/100;
			
			break;
			
		case 4:
			spawnX = Random.Range (0,100);
			spawnX = spawnX/100;
			spawnY = -10 - blackREPO;
			spawnY = spawnY/100;
			
			break;
			
			
		}
		
		
		// waitTime is an int, so a draw of 0–99 gives 0 and 100–199 gives 1 second. For a level
		// outside 1 to 5, the earlier or inspector range is kept.
		waitTime = Random.Range (randMin, randMax);
		waitTime = waitTime / 100;
		
		
		
		
		
		Instantiate (color,new Vector3(camera.ViewportToWorldPoint(new Vector3(spawnX, spawnY, 1)).x, camera.ViewportToWorldPoint(new Vector3(spawnX,spawnY,1)).y, 0), Quaternion.identity);
		
		
		
		
		StartCoroutine (Waitscript (waitTime));
		
		
		
	}
	
	IEnumerator Waitscript(int wait){
		
		
		yield return new WaitForSeconds (wait);
		Initialize ();
		
	}
	
}
