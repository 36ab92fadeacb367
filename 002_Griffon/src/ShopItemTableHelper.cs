/*
 * Looks up shop items by id, returning null when absent, and tells equipment apart from stacked
 * items by itemType.
 */
using GriffonData;
using Solleren.Griffon.Network;

public static class ShopItemTableHelper
{
    public static ShopItemInfo GetShopItemInfo(int id)
    {
        ShopItemInfo ret = null;
        GriffonData.GriffonDatabase Database = DatabaseAsset.GetInstance().Database;
        Database.ShopItemTable.TryGetValue(id, out ret);
        return ret;
    }
    
    public static STACKED_ITEM_CODE? StackItemCode(this ShopItem shopItem)
    {
        // Only itemType 1 yields a stacked item code, taken from itemCode. Type 0 is equipment,
        // and any other type is neither.
        if (shopItem.itemType == 1)
        {
            return (STACKED_ITEM_CODE)shopItem.itemCode;
        }
        return null;
    }

    public static bool IsEquipItem(this ShopItem shopItem)
    {
        return shopItem.itemType == 0;
    }
}
