/*
 * Shows the base item slot of the synthesis build-up screen and lets the player set it by drag and
 * drop. The item is kept in ItemInventoryModel.SynthesisBaseItem, which the drag handlers write
 * along with the shared DragDropItem. Model notifications, Start and OnOpen redraw the slot
 * through UpdateBaseItem. The redraw shows the icon, an experience gauge running from the item to
 * the model's after-sample item, a max-level marker and a gained-level label.
 */
using UnityEngine;

public class SynthesisBuildupBaseItem : GriffonBehaviour
{
    // ===================
    // serialized variable
    [SerializeField]
    private ItemBasic m_itemBasic = null;
    [SerializeField]
    private GameObject m_pleaseDrop = null;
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
    private GameButton prefixDetailButton = null;

    /// <summary>
    /// The item drawn last time; compared with the model's item to decide whether to tween and
    /// animate, and handed out when a drag starts here.
    /// </summary>
    private PossessionItemInfo m_dispItem = null;

    void Start( )
    {
        this.UpdateBaseItem(true);
    }
    
    void Update( )
    {
    }

    void OnDestroy( )
    {
    }
    
    void OnEnable()
    {
        var itemInventory = Griffon.Models.ItemInventoryModel.Get();
        itemInventory.notify_synthesis_base_item_update += notify_synthesis_base_item_update;
        itemInventory.notify_synthesis_material_item_update += notify_synthesis_material_item_update;
        itemInventory.notify_synthesis_finish += notify_synthesis_finish;
        itemInventory.NotifyRemovePrefix += NotifyRemovePrefix;
    }

    void OnDisable()
    {
        var itemInventory = Griffon.Models.ItemInventoryModel.Get();
        itemInventory.notify_synthesis_base_item_update -= notify_synthesis_base_item_update;
        itemInventory.notify_synthesis_material_item_update -= notify_synthesis_material_item_update;
        itemInventory.notify_synthesis_finish -= notify_synthesis_finish;
        itemInventory.NotifyRemovePrefix -= NotifyRemovePrefix;
    }

    private void OnClick()
    {
        if ( Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem != null )
        {
            Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem = null;
      }
    }

    private void OnDrag( Vector2 delta )
    {
        PossessionItemInfo drag_item = Griffon.Models.ItemInventoryModel.DragDropItem;
        if( drag_item == null )
        {
            if( m_dispItem != null )
            {
                // Dragging the shown item picks it up: delta-based click notification keeps the
                // drag from counting as a click, and the slot is emptied while it is held.
                UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;

                Griffon.Models.ItemInventoryModel.DragDropItem = m_dispItem;
                Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem = null;
            }
        }
    }

    private void OnDrop( GameObject go )
    {
        PossessionItemInfo drop_item = Griffon.Models.ItemInventoryModel.DragDropItem;
        // Dropping the item already shown only ends the drag.
        if( drop_item != null && drop_item != m_dispItem )
        {
            if ( Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem != null )
            {
                var equipCategory = drop_item.ItemData.equip_category;
                if (equipCategory == Solleren.Griffon.Network.EQUIPPED_CATEGORY.TOKEN && equipCategory != null)
                {
                    //トークンの場合はP合成に入れないようにする
                    return;
                }
            }
            
            Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem = drop_item;
        }

        // Reached after accepted and no-op drops, but not after a rejected token, whose drag item
        // OnPress release clears instead.
        Griffon.Models.ItemInventoryModel.DragDropItem = null;
    }

    private void OnPress( bool isPressed )
    {
        if ( isPressed == false && Griffon.Models.ItemInventoryModel.DragDropItem != null )
        {
            Griffon.Models.ItemInventoryModel.DragDropItem = null;
        }
    }

    private void notify_synthesis_base_item_update( PossessionItemInfo item )
    {
        this.UpdateBaseItem(true);
    }

    private void notify_synthesis_material_item_update( string result )
    {
        this.UpdateBaseItem(true);
    }

    private void notify_synthesis_finish( string result )
    {
        this.UpdateBaseItem(true);
    }

    private void NotifyRemovePrefix( PossessionItemInfo item )
    {
        this.UpdateBaseItem(true);
    }

    public void OnOpen( )
    {
        this.UpdateBaseItem(true);
    }

    public void UpdateBaseItem( bool update )
    {
        PossessionItemInfo item = Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem;

        if( m_pleaseDrop != null )
        {
            // The drop prompt shows only when the slot is empty, the prefix detail button only
            // when an item is set.
            m_pleaseDrop.gameObject.SetActive( item == null );
        }

        if (prefixDetailButton != null)
        {
            prefixDetailButton.gameObject.SetActive(item != null);
        }

        if ( m_itemBasic != null )
        {
            var prior_info = Griffon.Models.ItemInventoryModel.Get().SynthesisPriorInfo;
            m_itemBasic.gameObject.SetActive( item != null);

            // Every call in this class passes true, so the redraw runs whenever an item is set; a
            // changed item additionally triggers the icon tween and gauge animation.
            if ( update || m_dispItem != item )
            {
                if ( item != null )
                {
                    this.m_itemBasic.SetItem( item );
                    if( m_dispItem != item )
                    {
                        this.m_itemBasic.IconTween( CursorItem.GetCursorItemPosition() );
                    }

                    if ( m_baseItemGauge != null )
                    {
                        m_baseItemGauge.BeforeColor( m_baseExpColor );
                        // The gauge's before part is the item's current level and exp, its after
                        // part the after_sample_item from SynthesisPriorInfo.
                        m_baseItemGauge.Before( item.LevelForGauge, item.GetDeltaExp(), item.GetNextExp() );
                        m_baseItemGauge.AfterColor( m_addExpColors );

                        m_baseItemGauge.After( prior_info.after_sample_item.LevelForGauge, prior_info.after_sample_item.GetDeltaExp(), prior_info.after_sample_item.GetNextExp() );
                        m_baseItemGauge.Disp( ( m_dispItem != item ) );
                    }

                    if ( m_lvMaxObj != null )
                    {
                        m_lvMaxObj.SetActive( prior_info.after_sample_item.IsMaxLv() );
                    }

                    if ( m_addLvLabel != null )
                    {
                        // E.g. enhance level 3 rising to 5 gives 2, so the label shows the table
                        // string formatted with 5; a difference of 0 clears it.
                        int up_level = prior_info.after_sample_item.Info.EnhanceLevel - item.Info.EnhanceLevel;
                        if ( 0 != up_level )
                        {
                            m_addLvLabel.text = string.Format( StringTableHelper.GetStringData( 50u, 53u ), prior_info.after_sample_item.Info.EnhanceLevel );
                        }
                        else
                        {
                            m_addLvLabel.text = string.Empty;
                        }
                    }
                }
            }
        }

        // Stored even when the slot is empty, so the next item set counts as new and gets the
        // tween.
        m_dispItem = item;
    }

    private void OnPrefixDetail( GameObject gameobject )
    {
        // Reads the base item at click time; nothing opens when the slot is empty.
        var item = Griffon.Models.ItemInventoryModel.Get().SynthesisBaseItem;
        if ( item == null )
        {
            return;
        }

        WindowManager.PerformedToCreateAndWindow<UIPrefixDetail>(
            ( wnd ) =>
            {
                wnd.Open();
                wnd.SetItem( item, false );
            }
        , Window.WindowIndex.PrefixDetail );
    }
}
