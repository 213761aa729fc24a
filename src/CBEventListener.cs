/*
 * Hooks logging handlers onto the ad SDK's interstitial and more-apps events while the component
 * is enabled. It turns an interstitial close into the scene change that the replay or back-to-menu
 * flow put off until the ad ended.
 */
using UnityEngine;
using ChartboostSDK;
using System.Linq;

public class CBEventListener : MonoBehaviour {
	
	/// <summary>
	/// Each subscription here is matched by a removal in OnDisable, so a disabled or destroyed
	/// listener leaves no handler on the static events, and re-enabling does not add duplicates.
	/// </summary>
	void OnEnable()
	{
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstatial;

		Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps += didDismissMoreApps;
		Chartboost.didCloseMoreApps += didCloseMoreApps;
		Chartboost.didClickMoreApps += didClickMoreApps;
		Chartboost.didCacheMoreApps += didCacheMoreApps;
		Chartboost.didDisplayMoreApps += didDisplayMoreApps;
	}
	
	void OnDisable()
	{
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstatial;

		Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps -= didDismissMoreApps;
		Chartboost.didCloseMoreApps -= didCloseMoreApps;
		Chartboost.didClickMoreApps -= didClickMoreApps;
		Chartboost.didCacheMoreApps -= didCacheMoreApps;
		Chartboost.didDisplayMoreApps -= didDisplayMoreApps;
	}
	
	//
	// Interstitial callbacks start here
	//
	
	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
	{
		// A load failure is only logged; no scene is loaded here.
		Debug.Log(string.Format("didFailToLoadInterstitial : {0} at location {1}", error, location));
	}
	
	/// <summary>
	/// Only logs; a dismissal triggers no scene change, only a close does.
	/// </summary>
	void didDismissInterstitial(CBLocation location)
	{
		Debug.Log("didDismissInterstitial : " + location);
	}
	
	void didCloseInterstitial(CBLocation location)
	{
		Debug.Log("didCloseInterstitial : " + location);
		//if we are coming from replay (when they toggle ads off)
		if (ReplayGame.loadGameplay){
			Application.LoadLevel(2);}
		else if (BacktoMenu.toMenu){
		Application.LoadLevel (1);}
	}
	
	void didClickInterstitial(CBLocation location)
	{
		Debug.Log("didClickInterstitial : " + location);
	}

	void didCacheInterstitial(CBLocation location)
	{
		Debug.Log("didCacheInterstitial : " + location);
		
	}
	
	void didDisplayInterstatial(CBLocation location)
	{
		Debug.Log("didDisplayInterstitial : " + location);
		
	}
	
	
	//
	// More Apps
	//
	
	void didFailToLoadMoreApps(CBLocation location, CBImpressionError error)
	{
		// Unlike the interstitial handlers, the more-apps handlers leave the location out of the
		// log message.
		Debug.Log(string.Format("didFailToLoadMoreApps : {0}", error));
	}
	
	void didDismissMoreApps(CBLocation location)
	{
		Debug.Log("didDismissMoreApps ");
	}
	
	void didCloseMoreApps(CBLocation location)
	{
		Debug.Log("didCloseMoreApps ");
	}
	
	void didClickMoreApps(CBLocation location)
	{
		Debug.Log("didClickMoreApps ");
	}
	
	void didCacheMoreApps(CBLocation location)
	{	
		Debug.Log("didCacheMoreApps ");
	}
		
	/// <summary>
	/// Like the other more-apps handlers, this one has no effect beyond the log line.
	/// </summary>
	void didDisplayMoreApps(CBLocation location)
	{
		Debug.Log("didDisplayMoreApps ");
	}
	
}
