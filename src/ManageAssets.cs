using UnityEngine;
using Soomla;
using Soomla.Store;
using Soomla.Store.myIstoreAssets;

public class ManageAssets : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The store is initialized here, so this must run before any StoreInventory call.
		SoomlaStore.Initialize(new myIStoreAssets());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
