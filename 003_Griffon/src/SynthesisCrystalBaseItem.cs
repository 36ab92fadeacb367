/*
 * Shows the item chosen as the crystal synthesis base in a drop slot, with a gauge and a level
 * preview of what spending the chosen crystal count would give. The selection lives in
 * ItemInventoryModel.SynthesisCrystalBaseItem. Dropping a dragged item sets it, clicking clears
 * it, and dragging out moves the shown item into the shared drag slot and clears the selection.
 * Start, OnOpen and every subscribed inventory notification re-run UpdateBaseItem. UpdateBaseItem
 * compares the selection with the item drawn last time to decide whether to animate.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;
using Synthesis;

public class SynthesisCrystalBaseItem : GriffonBehaviour
{
    [SerializeField]
    private ItemBasic m_itemBasic;
    [SerializeField]
    private GameObject m_pleaseDrop;

    [SerializeField]
    private UILabel m_addLvLabel;
    [SerializeField]
    private GameObject m_lvMaxObj;

    [SerializeField]
    private ExpGauge m_baseItemGauge;
    [SerializeField]
    private Color m_baseExpColor;
    [SerializeField]
    private Color[] m_addExpColors;

	[SerializeField]
	private GameButton prefixDetailButton;

    /// <summary>
    /// The base item drawn by the previous UpdateBaseItem, or null when the slot was empty; it is
    /// overwritten at the end of every update.
    /// </summary>
    private PossessionItemInfo m_dispItem = null;

    void Start()
    {
        UpdateBaseItem(true);
    }

    void Update()
    {
    }

    void OnDestroy()
    {
    }

    void OnEnable()
    {
        ItemInventoryModel inventory = ItemInventoryModel.Get();
        inventory.notify_change_crystal_use_number += notify_change_crystal_use_number;
        inventory.notify_crystal_base_item_update += notify_crystal_base_item_update;
        inventory.notify_synthesis_crystal_finish += notify_synthesis_crystal_finish;
        inventory.NotifyRemovePrefix += NotifyRemovePrefix;
    }

    void OnDisable()
    {
        ItemInventoryModel inventory = ItemInventoryModel.Get();
        inventory.notify_change_crystal_use_number -= notify_change_crystal_use_number;
        inventory.notify_crystal_base_item_update -= notify_crystal_base_item_update;
        inventory.notify_synthesis_crystal_finish -= notify_synthesis_crystal_finish;
        inventory.NotifyRemovePrefix -= NotifyRemovePrefix;
    }

    void OnClick()
    {
        // Clicking the slot deselects the base item; the check skips the assignment when nothing
        // is selected.
        if (ItemInventoryModel.Get().SynthesisCrystalBaseItem != null)
        {
            ItemInventoryModel.Get().SynthesisCrystalBaseItem = null;
        }
    }

    void OnDrag(Vector2 delta)
    {
        PossessionItemInfo drog_item = ItemInventoryModel.DragDropItem;
        // A drag starts only when nothing else is being dragged and the slot shows an item. The
        // touch is switched to delta-based click notification, then the item is lifted into the
        // drag slot and the selection is cleared.
        if (drog_item == null && m_dispItem != null)
        {
            UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
            ItemInventoryModel.DragDropItem = m_dispItem;
            ItemInventoryModel.Get().SynthesisCrystalBaseItem = null;
        }
    }

    private void OnDrop(GameObject go)
    {
        PossessionItemInfo drog_item = ItemInventoryModel.DragDropItem;
        // Dropping the item already shown changes nothing. The drag slot is cleared either way, so
        // a finished drop never leaves an item held.
        if (drog_item != null && drog_item != m_dispItem)
        {
            ItemInventoryModel.Get().SynthesisCrystalBaseItem = drog_item;
        }

        ItemInventoryModel.DragDropItem = null;
    }

    /// <summary>
    /// Releasing the touch with an item still held cancels the drag.
    /// </summary>
    private void OnPress(bool isPressed)
    {
        // 指から離れた場合
        if (!isPressed && ItemInventoryModel.DragDropItem != null)
        {
            // ドラッグ中止
            ItemInventoryModel.DragDropItem = null;
        }
    }

    private void notify_change_crystal_use_number(int crystal_number)
    {
        UpdateBaseItem(true);
    }

    private void notify_crystal_base_item_update(PossessionItemInfo item)
    {
        UpdateBaseItem(true);
    }

    private void notify_synthesis_crystal_finish(Synthesis.CrystalResultInfo result)
    {
        UpdateBaseItem(true);
    }

    private void NotifyRemovePrefix(PossessionItemInfo item)
    {
        UpdateBaseItem(true);
    }

    public void OnOpen()
    {
        UpdateBaseItem(true);
    }

    /// <summary>
    /// When update is true the item is redrawn even if the selection has not changed; every caller
    /// here passes true. The animations are keyed to whether the selection differs from m_dispItem.
    /// </summary>
    public void UpdateBaseItem(bool update)
    {
        PossessionItemInfo base_item = ItemInventoryModel.Get().SynthesisCrystalBaseItem;

        if (m_pleaseDrop != null)
        {
            m_pleaseDrop.gameObject.SetActive(base_item == null);
        }

        if( prefixDetailButton != null )
        {
            prefixDetailButton.gameObject.SetActive( base_item != null );
        }

        if (m_itemBasic != null)
        {

            // The preview is computed from the current crystal use number before the null checks,
            // so it runs even when the slot is empty.
            Synthesis.CrystalResultInfo resultInfo = ItemInventoryModel.Get().CrystalSynthesisTest(
                ItemInventoryModel.Get().SynthesisCrystalUseNumber);

            m_itemBasic.gameObject.SetActive(base_item != null);
            // With update false, an unchanged selection skips all drawing.
            if (update || m_dispItem != base_item)
            {
                if (base_item != null)
                {
                    m_itemBasic.SetItem(base_item);
                    if (m_dispItem != base_item)
                    {
                        // The icon tweens from the cursor position only when a newly selected item
                        // replaces the one shown.
                        m_itemBasic.IconTween(CursorItem.GetCursorItemPosition());
                    }

                    if (m_baseItemGauge != null)
                    {
                        // The gauge's before part shows the item's current level and experience;
                        // the after part shows the level and experience predicted by the synthesis
                        // test.
                        m_baseItemGauge.BeforeColor(m_baseExpColor);
                        m_baseItemGauge.Before(base_item.LevelForGauge, base_item.GetDeltaExp(), base_item.GetNextExp());
                        m_baseItemGauge.AfterColor(m_addExpColors);
                        m_baseItemGauge.After(resultInfo.after_item.LevelForGauge, resultInfo.after_item.GetDeltaExp(), resultInfo.after_item.GetNextExp());
                        m_baseItemGauge.Disp(m_dispItem != base_item);
                    }

                    if (m_lvMaxObj != null)
                    {
                        m_lvMaxObj.SetActive(resultInfo.after_item.IsMaxLv());
                    }

                    if (m_addLvLabel != null)
                    {
                        // The label shows the resulting level, not the difference. For example,
                        // base level 3 with a predicted level 5 formats the string with 5. A
                        // predicted level equal to the current one leaves the label empty.
                        int d_lv = resultInfo.after_item.Info.EnhanceLevel - base_item.Info.EnhanceLevel;
                        if (d_lv != 0)
                        {
                            m_addLvLabel.text = string.Format(StringTableHelper.GetStringData(50u, 53u), resultInfo.after_item.Info.EnhanceLevel);
                        }
                        else
                        {
                            m_addLvLabel.text = string.Empty;
                        }
                    }
                }
            }
        }
        // Recorded even when m_itemBasic is missing, so the next update compares against the
        // current selection.
        m_dispItem = base_item;
    }

	private void OnPrefixDetail(GameObject gameobject)
	{
		PossessionItemInfo item	= ItemInventoryModel.Get().SynthesisCrystalBaseItem;

		// With no base item selected the detail button does nothing.
		if (item == null)
		{
			return;
		}

		// The item read at click time is handed to the detail window once it has been created.
		WindowManager.PerformedToCreateAndWindow<UIPrefixDetail>((wnd) =>
		{
			wnd.Open();
			wnd.SetItem(item, false);
		}, Window.WindowIndex.PrefixDetail);
	}
}
