/*
 * Fills one row of the prefix list from a possessed item: its icon, its name and one slot per
 * entry in the item's prefix display order.
 */
using Solleren.Griffon.Network;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 装備接頭語アイテム.
/// </summary>
public class EquipmentPrefixListItem : GriffonBehaviour
{
    /// <summary>
    /// アイテムアイコン.
    /// </summary>
    [SerializeField]
    private UIItemIconRoot itemIcon;

    /// <summary>
    /// 名前.
    /// </summary>
    [SerializeField]
    private UILabel itemNameLabel;

    /// <summary>
    /// 接頭語スロットプレハブ.
    /// </summary>
    [SerializeField]
    private UIPrefixSlot[] prefixSlotList;

    /// <summary>
    /// アイテムをセット.
    /// </summary>
    /// <param name="item">アイテム</param>
    public void SetItem(PossessionItemInfo item)
    {
        // A null item returns early and leaves the icon, name and slots as they were.
        if (item == null)
        {
            return;
        }

        itemIcon.SetItem(item);
        itemNameLabel.text = item.ItemData.name;

        List<int> idxs = item.PrefixSlotDisplayOrder;

        int prefixSlotCount = prefixSlotList.Length;
        int displayOrderCount = idxs.Count;

        // Slot i shows the prefix at idxs[i]; with 4 slots and 2 order entries, slots 0 and 1 are
        // shown and slots 2 and 3 are hidden, and order entries beyond the slot count are not
        // shown.
        for (int i = 0; i < prefixSlotCount; i++)
        {
            if (i < displayOrderCount)
            {
                prefixSlotList[i].gameObject.SetActive(true);
                prefixSlotList[i].SetItem(item, idxs[i]);
            }
            else
            {
                prefixSlotList[i].gameObject.SetActive(false);
            }
        }
    }
}
