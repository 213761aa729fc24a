/*
 * Runs an in-app purchase button: each fresh touch on its collider buys "remove_adds" if that item
 * is not owned yet, and otherwise buys "donate". The static RAExists flag caches whether
 * "remove_adds" is owned so other scripts can read it, and once it is true the button shows the
 * donate sprite.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;
using Soomla.Store.myIstoreAssets;

public class MakePurchase : MonoBehaviour {

	public int lastTouchState = 0;

	public Camera camera;

	public SpriteRenderer renderer;

	public Sprite donate;

	public static bool RAExists;

	// Use this for initialization
	void Start () {
		evalRA ();
		SoomlaStore.StartIabServiceInBg();
	}
	
	// Update is called once per frame
	void Update () {

		// lastTouchState holds the previous frame's touch count, so a purchase starts only on the
		// first frame of a touch.
		if (Input.touches.Length>0 && lastTouchState==0)
		{
			if (collider2D.OverlapPoint(camera.ScreenToWorldPoint(new Vector2(Input.GetTouch(0).position.x,Input.GetTouch(0).position.y))))
			{
				evalRA ();
				if (!RAExists)
					StoreInventory.BuyItem("remove_adds");
				else
					StoreInventory.BuyItem("donate");
				evalRA ();
			}
			
		}

		// check to show donation on title screen
		if (RAExists && renderer.sprite != donate)
		{
			renderer.sprite = donate;
		}

		lastTouchState = Input.touches.Length;
	}


	void evalRA(){
		RAExists = StoreInventory.NonConsumableItemExists("remove_adds");
		if (RAExists && renderer.sprite != donate)
		{
			renderer.sprite = donate;
		}
	}


}
