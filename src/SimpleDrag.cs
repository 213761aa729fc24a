/*
 * While the game is running, the object follows the first touch once that touch has landed on its
 * collider, and lifting every finger releases it.
 */
using UnityEngine;

public class SimpleDrag : MonoBehaviour 
{
	public Vector2 currentTouchLocation;
	public Camera camera;
	public Collider2D collider;
	public bool successfulTouch;
	public Touch currentTouch;
	private Touch lastTouch;

	void Start () {}

	void Update()
	{
		if (PlayerInteraction.GameisOver == false)
		{
			if (Input.touches.Length > 0)
			{
				currentTouch = Input.GetTouch(0);
				if (successfulTouch == true)
				{
					transform.position = camera.ScreenToWorldPoint(new Vector3 (currentTouch.position.x, currentTouch.position.y, 
					                                                            camera.WorldToScreenPoint(new Vector3(0, 0, 0)).z));
				}
				else
				{
					// There is no phase check here, so a finger that starts elsewhere and slides
					// onto the collider also grabs the object.
					if (collider.OverlapPoint (camera.ScreenToWorldPoint (new Vector2 (currentTouch.position.x, currentTouch.position.y))) == true)
						successfulTouch = true;
					else
						return;
				}
			}
			else
			{
				successfulTouch = false;
			}
		}
	}
}
