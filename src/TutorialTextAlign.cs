/*
 * Steps a tutorial caption through twelve texts, moving on when the player taps the caption or
 * when wd reaches a given position or scale. Steps 1–7 are recognized by which sprite is showing,
 * and later steps by the static TutLevel. Each advance ends with return, so one touch moves the
 * tutorial forward by only one step.
 */
using UnityEngine;

public class TutorialTextAlign : MonoBehaviour
{
	public Camera camera;
	public Sprite text1;
	public Sprite text2;
	public Sprite text3;
	public Sprite text4;
	public Sprite text5;
	public Sprite text6;
	public Sprite text7;
	public Sprite text8;
	public Sprite text9;
	public Sprite text10;
	public Sprite text11;
	public Sprite text12;
	public Collider2D coll;
	public GameObject wd;
	public SpriteRenderer srenderer;
	public static int TutLevel;
	public int lastTouchList;
	public int currentTouchList;
	
	void Start()
	{
		// Aligns the caption to the camera's left viewport edge plus 0.05 units, keeping its y.
		transform.position = new Vector3(camera.ViewportToWorldPoint(new Vector3(0, 0, 0)).x + .05f, transform.position.y, 1f);
		TutLevel = 1;
		srenderer.sprite = text1;
	}	

	void Update()
	{
		currentTouchList = Input.touches.Length;
		// Steps 8 and 9 come from outside, so their texts show with no finger down too.
		if (currentTouchList > 0 || TutLevel == 8 || TutLevel == 9)
		{
			if ((srenderer.sprite == text1) && (Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) && 
			    		(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
			{
				srenderer.sprite = text2;
				TutLevel = 2;
				return;
			}
			// This step needs no tap, but the outer check still requires a finger on screen, so it
			// fires only while the player is touching and wd's x is below −4.
			if (srenderer.sprite == text2)
			{
				if (wd.transform.position.x < -4)
				{
					srenderer.sprite = text3;
					TutLevel = 3;
					return;
				}
			}
			if ((srenderer.sprite == text3) && (Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
			    	(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
			{
					srenderer.sprite = text4;
					TutLevel = 4;
					return;
			}
			// The same applies here, this time with wd's x scale above 0.2.
			if (srenderer.sprite == text4)
			{
				if (wd.transform.localScale.x > .2)
				{
					srenderer.sprite = text5;
					TutLevel = 5;
					return;
				}
			}
			if ((srenderer.sprite == text5) && (Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
			    		(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
			{
					srenderer.sprite = text6;
					TutLevel = 6;
					return;
			}
			// Without the return above, the touch that just showed text6 would satisfy this check
			// in the same frame and skip straight to text7.
			if ((srenderer.sprite == text6) && (Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
			    		(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
			{
					srenderer.sprite = text7;
					TutLevel = 7;
					return;
			}
			// At text7 no check matches, so the tutorial waits until TutLevel becomes 8 or 9; the
			// matching text is then applied again every frame.
			if (TutLevel == 8)
			{
				srenderer.sprite = text8;
				if ((Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
				    	(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
				{
					srenderer.sprite = text10;
					TutLevel = 10;
					return;
				}
			}
			else if (TutLevel == 9)
			{
				srenderer.sprite = text9;
				if ((Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
				    	(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
				{
					srenderer.sprite = text10;
					TutLevel = 10;
					return;
				}
			}
			else
			{
				// This branch is reached only when TutLevel is neither 8 nor 9, and both branches
				// above lead here through TutLevel 10.
				if ((TutLevel == 10) && (Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
				    	 (coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
				{
					srenderer.sprite = text11;
					TutLevel = 11;
					Debug.Log("level 11");
					return;
				}
				if ((TutLevel == 11) && (Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
				    		(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
				{
					Debug.Log("eval true");
					// Moves the caption to y 1.135026 for the last text and plays this object's
					// AudioSource. No return is needed, because the level-12 check is an else-if.
					srenderer.transform.position = new Vector2(srenderer.transform.position.x, 1.135026f);
					srenderer.sprite = text12;
					TutLevel = 12;
					audio.Play();
				}
				else if ((TutLevel == 12) && (Input.touches.Length > 0) && (Input.GetTouch(0).phase == TouchPhase.Began) &&
				    	(coll.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y))) == true))
				{
					// The final tap loads the scene at build index 2.
					Application.LoadLevel(2);
				}
			}
			lastTouchList = currentTouchList;

		}
	}
}
