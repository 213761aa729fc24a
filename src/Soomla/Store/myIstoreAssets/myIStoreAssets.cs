/*
 * Declares the store catalog: one non-consumable market item and one single-use virtual good, each
 * bought through the platform market at 1.99, with no currencies, packs or categories.
 */
namespace Soomla.Store.myIstoreAssets {
   
   public class myIStoreAssets : IStoreAssets {
       
       
       
     /** Item Definitions **/

	   public static NonConsumableItem remove_adds = new NonConsumableItem ("Remove Adds", "Removes all adds permently from game", "remove_adds", new PurchaseWithMarket(new MarketItem("remove_adds", MarketItem.Consumable.NONCONSUMABLE, 1.99)));

	   /// <summary>
	   /// GetGoods lists only this item and GetNonConsumableItems lists only remove_adds, so each
	   /// item appears in exactly one list.
	   /// </summary>
	   public static VirtualGood donate = new SingleUseVG ("Donate", "Player donates $1.99 to yours truly", "donate", new PurchaseWithMarket("donate", 1.99));
		
	   public int GetVersion() {
	         return 0;
	     }
		
		  public VirtualCurrency[] GetCurrencies() {
		      return new VirtualCurrency[]{};
		  }
		
		  public VirtualGood[] GetGoods() {
		   return new VirtualGood[] {donate};
		  }
		
		  public VirtualCurrencyPack[] GetCurrencyPacks() {
		      return new VirtualCurrencyPack[]{};
		  }
		
		  public VirtualCategory[] GetCategories() {
		      return new VirtualCategory[]{};
		  }

   public NonConsumableItem[] GetNonConsumableItems() {
	   	return new NonConsumableItem[] {remove_adds};
   }
   }
}
