// Stand-in for the Soomla in-app store: it keeps the catalogue, and its market answers every
// purchase unpaid, so nothing is bought. Only a test's own GiveItem call makes an item owned.
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store {

	public interface IStoreAssets {
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
		NonConsumableItem[] GetNonConsumableItems();
	}

	public class VirtualCurrency {}

	public class VirtualCurrencyPack {}

	public class VirtualCategory {}

	public class MarketItem {
		public enum Consumable { NONCONSUMABLE }

		/// <summary>
		/// This stub ignores productId and price, whereas Soomla's MarketItem keeps them as the
		/// item's market data.
		/// </summary>
		public MarketItem(string productId, Consumable consumable, double price) {}
	}

	public class PurchaseWithMarket {
		public PurchaseWithMarket(MarketItem marketItem) {}

		public PurchaseWithMarket(string productId, double price) {}
	}

	public class VirtualItem {
		public string ItemId;

		/// <summary>
		/// This stub drops name and description, whereas Soomla's items keep them.
		/// </summary>
		public VirtualItem(string name, string description, string itemId) {
			ItemId = itemId;
		}
	}

	public class NonConsumableItem : VirtualItem {
		public NonConsumableItem(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId) {}
	}

	public class VirtualGood : VirtualItem {
		public VirtualGood(string name, string description, string itemId) : base(name, description, itemId) {}
	}

	public class SingleUseVG : VirtualGood {
		public SingleUseVG(string name, string description, string itemId, PurchaseWithMarket purchaseType)
			: base(name, description, itemId) {}
	}

	public static class SoomlaStore {
		internal static IStoreAssets catalogue;

		public static void Initialize(IStoreAssets storeAssets) {
			catalogue = storeAssets;
			Debug.Log("store: initialized, catalogue version " + storeAssets.GetVersion());
		}

		public static void StartIabServiceInBg() {
			Debug.Log("store: billing service started");
		}

		public static void StopIabServiceInBg() {
			Debug.Log("store: billing service stopped");
		}
	}

	public static class StoreInventory {
		static Dictionary<string, int> owned = new Dictionary<string, int>();

		// A known item goes to the market, which answers unpaid.
		public static void BuyItem(string itemId) {
			List<VirtualItem> items = new List<VirtualItem>(SoomlaStore.catalogue.GetGoods());
			items.AddRange(SoomlaStore.catalogue.GetNonConsumableItems());
			if (!items.Exists(item => item.ItemId == itemId))
				throw new KeyNotFoundException("store: no item " + itemId + " in the catalogue");
			Debug.Log("store: market purchase of " + itemId + " not paid, nothing bought");
		}

		public static bool NonConsumableItemExists(string itemId) {
			return owned.ContainsKey(itemId);
		}

		// Only a test calls this.
		public static void GiveItem(string itemId, int amount) {
			owned[itemId] = amount;
		}
	}
}
