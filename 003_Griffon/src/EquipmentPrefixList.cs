/*
 * Shows a window that lists the equipped items of the character being trained, one pooled row per
 * item. Setup hides every pooled row, then looks up each equipped id in the inventory's equip
 * list, and reuses or creates a row for each match. It numbers the row, parents it under the
 * line-up root and lays the rows out. The close button sets a flag so that, once the close
 * animation ends, the capability detail root window is closed as well; Open clears the flag, so
 * closing by any other route leaves the root open.
 */
using System.Collections.Generic;
using Solleren.Griffon.Network;
using UnityEngine;

/// <summary>
/// ギアの接頭語リスト.
/// </summary>
public class EquipmentPrefixList : WindowBase
{
    /// <summary>
    /// アイテムプレファブ.
    /// </summary>
    [SerializeField]
    private GameObject itemPrefab;

    /// <summary>
    /// アイテムリスト根.
    /// </summary>
    [SerializeField]
    private UILineUp itemRoot;

    /// <summary>
    /// Set only by the close button and cleared on each Open; Closed reads it to decide whether the
    /// root window closes too.
    /// </summary>
    private bool isCloseRoot;

    /// <summary>
    /// Pool of created rows; an inactive row counts as free, and rows are never destroyed here.
    /// </summary>
    private List<GameObject> items = new List<GameObject>();

    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="info">育成中のキャラクター情報</param>
    public void Setup(CharacterInfo info)
    {
        // Hiding every row first stops rows from an earlier character staying visible; a null info
        // leaves the list empty.
        foreach (GameObject obj in items)
        {
            obj.SetActive(false);
        }

        if (info == null)
        {
            return;
        }

        int index = 0;
        List<PossessionItemInfo> itemList = Griffon.Models.ItemInventoryModel.Get().EquipItemList;
        // Ids with no match in the equip list are skipped, so index counts only shown rows; for
        // example ids 5, 9 and 12 with 9 missing give rows indexed 0 and 1.
        foreach (int itemId in info.GetEquipmentItems())
        {
            PossessionItemInfo itemInfo = Griffon.Models.ItemInventoryModel.Get()
                .FindInventoryItemInfo(itemId, itemList);

            if (itemInfo != null)
            {
                var item = GetEmptyItem();
                item.SetItem(itemInfo);
                item.GetComponent<UILineUpItem>().m_listIndex = index++;

                Transform trans = item.transform;
                // Resetting the local transform lets a reused or new row start at the root origin
                // before Reposition lays it out.
                trans.parent = itemRoot.transform;
                trans.localPosition = Vector3.zero;
                trans.localRotation = Quaternion.identity;
                trans.localScale = Vector3.one;

                item.gameObject.SetActive(true);
            }
        }

        itemRoot.Reposition();
    }

    /// <summary>
    /// 空のアイテムオブジェクトを取得.
    /// </summary>
    /// <returns>アイテムオブジェクト</returns>
    private EquipmentPrefixListItem GetEmptyItem()
    {
        // The first inactive row is reused; because Setup hides all rows before filling, rows are
        // reused in pool order.
        GameObject emptyObj = items.Find(obj => { return !obj.activeSelf; });

        if (emptyObj != null)
        {
            return emptyObj.GetComponent<EquipmentPrefixListItem>();
        }

        // No free row, so a new instance is made and kept in the pool.
        emptyObj = Instantiate(itemPrefab) as GameObject;
        items.Add(emptyObj);

        return emptyObj.GetComponent<EquipmentPrefixListItem>();
    }

    /// <summary>
    /// Open this instance.
    /// </summary>
    public override void Open()
    {
        isCloseRoot = false;
        base.Open();
    }

    /// <summary>
    /// 閉じるアニメーションが完了した
    /// </summary>
    protected override void Closed()
    {
        base.Closed();

        if (isCloseRoot)
        {
            WindowManager.Close(Window.WindowIndex.EquipmentCapabilityDetailRoot);
        }
    }

    /// <summary>
    /// 閉じるボタンを押した.
    /// </summary>
    private void OnClickClose()
    {
        isCloseRoot = true;
        Close();
    }
}
