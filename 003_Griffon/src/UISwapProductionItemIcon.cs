/*
 * Shows an equipment icon or a stack item icon inside the production image area, one kind at a
 * time. Each icon object is created once from a prefab loaded through ResourcesManager and is then
 * reused. Setting one kind clears the other kind's pending load callback and deletes its icon, and
 * a null item deletes the icon of the requested kind.
 */
using Game.NewResources;
using GriffonData;
using UnityEngine;

public class UISwapProductionItemIcon : UISwapProductionImage
{
    /// <summary>
    /// Created in the load result callback; they stay null until then, so calls made before a load
    /// finishes start another load.
    /// </summary>
    private ItemIcon equipItemIcon;
    private UIStackItemIcon stackItemIcon;

    /// <summary>
    /// Each icon kind has its own notification; a pending load's OnResult is cleared when
    /// the other kind is requested before it completes.
    /// </summary>
    private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();
    private ResourcesManager.LoadNotification stackLoadNotification = new ResourcesManager.LoadNotification();

    private void OnDestroy()
    {
        // Clearing the callbacks keeps a load that finishes after destruction from building an
        // icon on this object.
        loadNotification.OnResult = null;
        stackLoadNotification.OnResult = null;
    }

    /// <summary>
    /// アイテムIDからアイテムIconを作成
    /// </summary>
    /// <param name="item_id">アイテムID</param>
    public void SetItemMasterID(int item_id)
    {
        SetItem(EquipmentItemTableHelper.GetEquipItem(item_id));
    }

    /// <summary>
    /// アイテムIconを設定
    /// </summary>
    /// <param name="item">アイテムマスタデータ</param>
    public void SetItem(EquipmentItem item)
    {

        stackLoadNotification.OnResult = null;

        // 装備アイテム
        if(item != null)
        {
            if(equipItemIcon == null)
            {
                // The item is captured here, so the icon shows the item from whichever call set
                // the current callback when the load completes.
                loadNotification.OnResult = delegate (object obj) {
                    GameObject iconObj = obj as GameObject;

                    // The icon sits at the local origin, sized to m_imageWidth by m_imageHeight,
                    // with its rotation reset.
                    equipItemIcon = ItemIcon.SetupItemIcon(iconObj, gameObject, new Vector3(0.0f, 0.0f, 0.0f), new Vector3(m_imageWidth, m_imageHeight, 1.0f));
                    equipItemIcon.gameObject.transform.localEulerAngles = Vector3.zero;
                    equipItemIcon.SetItem(item);
                };

                ResourcesManager.GetInstance().DataLoad(ResourceID.ProductionItemIcon, loadNotification);
            }
            else
            {
                equipItemIcon.SetItem(item);
            }
        }
        else
        {
            DeleteEquipItemIcon();
        }

        // Runs on every call; e.g. a stack icon shown before an equipment item is set is removed
        // at once, even while the new equipment icon is still loading.
        DeleteStackItemIcon();
    }

    private void DeleteEquipItemIcon()
    {
        if(equipItemIcon != null)
        {
            equipItemIcon.DeleteThisObject();
            equipItemIcon = null;
        }
    }

    /// <summary>
    /// 消耗アイテムコードからアイテムIconを作成
    /// </summary>
    /// <param name="item_code">消耗アイテムコード</param>
    public void SetStackItemMasterID(int item_code)
    {
        SetStackItem(StackedItemTableHelper.GetStackItem(item_code));
    }

    /// <summary>
    /// 消耗アイテムIconを設定
    /// </summary>
    /// <param name="item">アイテムマスタデータ</param>
    public void SetStackItem(StackItem item)
    {

        // Stops a pending equipment load from creating its icon once a stack item has been
        // requested.
        loadNotification.OnResult = null;

        // アイテム
        if(item != null)
        {
            if(stackItemIcon == null)
            {
                stackLoadNotification.OnResult = delegate (object obj) {
                    GameObject iconObj = obj as GameObject;

                    stackItemIcon = UIStackItemIcon.SetupStackItemIcon(iconObj, gameObject, new Vector3(0.0f, 0.0f, 0.0f), new Vector3(m_imageWidth, m_imageHeight, 1.0f));
                    stackItemIcon.gameObject.transform.localEulerAngles = Vector3.zero;
                    stackItemIcon.SetItem(item.Icon);
                };

                ResourcesManager.GetInstance().DataLoad(ResourceID.ProductionStackItemIcon, stackLoadNotification);
            }
            else
            {
                stackItemIcon.SetItem(item.Icon);
            }
        }
        else
        {
            DeleteStackItemIcon();
        }

        // Same rule as in SetItem: any equipment icon is removed whatever the stack item was.
        DeleteEquipItemIcon();
    }

    private void DeleteStackItemIcon()
    {
        if(stackItemIcon != null)
        {
            stackItemIcon.DeleteThisObject();
            stackItemIcon = null;
        }
    }


}
