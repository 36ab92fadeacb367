/*
 * Base for a slot that holds up to m_itemMax owned items as a row of icons and is filled by drag
 * and drop. Dragging on the slot lifts its most recently added item into the drag item kept by the
 * subclass through GetDragItem and SetDragItem. Dropping, or clicking while something is dragged,
 * puts that item back through AddListItem if IsCanDropItem accepts it. AddListItem loads the icon
 * prefab asynchronously, so pending loads in loadNotificationList count toward the limit together
 * with m_itemList. After each addition or removal Reposition shows only the newest m_itemDispMax
 * icons, and subclasses react through OnAddItem and FuncWhileRemoveSlotItem.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.NewResources;

/// <summary>
/// 複数スロットタイプの進化、強化シーンで使われる共通スロット挙動
/// </summary>
public abstract class MultiItemSlot : GriffonBehaviour
{

    /// <summary>
    ///	ソートされたアイテム
    /// </summary>
    public class SlotItem
    {
        /// <summary>
        /// item holds the possession, icon its ItemIcon, and line the UILineUpItem whose
        /// m_listIndex is the item's position in m_itemList.
        /// </summary>
        public PossessionItemInfo item = null;		//!< アイテム情報

        public ItemIcon icon = null;				//!< アイコン情報
        public UILineUpItem line = null;			//!< 表示順情報
    }

    public int m_itemWidthSpace;            //アイテムアイコン間の横方向マージン（常時）
    public int m_itemHeightSpace = 0;       //アイテムアイコン間の縦方向マージン（常時）
    
    public UILineUp m_itemParent = null;    //アイテムアイコンの親のUILineUp

    public UILabel m_itemNumLabel = null;   //ナンバーラベル

    /// <summary>
    /// m_itemMax caps how many items the slot holds, and m_itemDispMax is how many of the newest
    /// ones Reposition keeps visible.
    /// </summary>
    public int m_itemMax = 10;              //最大アイテム数
    public int m_itemDispMax = 10;          //表示アイテム数

    public int m_itemWidth = 100;           //アイテムアイコン表示時横サイズ
    public int m_itemHeight = 100;          //アイテムアイコン表示時縦サイズ
    /// <summary>
    /// Depth step between visible icons; with the default of 5, Reposition gives them depths 0, 5,
    /// 10 and so on in list order.
    /// </summary>
    public int m_itemDepth = 5;             //アイテム表示間のdepth差


    /// <summary>
    /// Kept in the order items were added; GetNearSlotItem relies on the last entry being the
    /// newest.
    /// </summary>
    protected List<SlotItem> m_itemList = new List<SlotItem>();         //!< ドロップされたアイテムのリスト

    /// <summary>
    /// When true, AddListItem refuses an item whose Info.Id already matches one in m_itemList.
    /// </summary>
    protected bool m_checkDuplicateForID = true;        //ドロップするアイテムのIDをチェックするかどうか

    /// <summary>
    /// ロードした際の通知クラスリスト。
    /// </summary>
    private List<Game.NewResources.ResourcesManager.LoadNotification> loadNotificationList = new List<Game.NewResources.ResourcesManager.LoadNotification>();

    /// <summary>
    /// アイテムスロットがクリックされた時の処理
    /// </summary>
    protected virtual void OnSlotClick()
    {
        
    }

    /// <summary>
    /// ドロップ可能かどうか
    /// </summary>
    protected virtual bool IsCanDropItem(PossessionItemInfo item)
    {
        // By default every dragged item is accepted.
        return true;
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    protected virtual void InitSlot()
    {
        
    }

    /// <summary>
    /// アイテムのドロップ開始点
    /// </summary>
    protected virtual Vector3 GetDropPosition()
    {
        // Zero means no slide-in, because ItemIcon.TweenToIconPosition returns at once on
        // Vector3.zero.
        return Vector3.zero;
    }

    protected abstract PossessionItemInfo GetDragItem();

    protected abstract void SetDragItem(PossessionItemInfo item);

    protected abstract void OnAddItem(PossessionItemInfo item);

    protected abstract void FuncWhileRemoveSlotItem(PossessionItemInfo item);

    void Start()
    {
        UpdateNumLabel();

        InitSlot();
    }

    void OnDestroy()
    {
        //ロード処理中だったリストを切る
        foreach (var notify in loadNotificationList)
        {
            // Detaches callbacks of loads still in progress so they cannot add icons to this
            // destroyed slot.
            notify.OnResult = null;
        }
        loadNotificationList.Clear();
    }

    /// <summary>
    /// クリック
    /// </summary>
    void OnClick()
    {
        //ドラッグ中のものをクリアする
        if (GetDragItem() != null)
        {
            // A click while something is dragged acts as a drop onto this slot.
            OnDrop(null);
        }

        OnSlotClick();
    }

    /// <summary>
    /// ドラッグ開始
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        //ドラッグ開始時にDragByDropへ変更する
        if (GetDragItem() == null)
        {
            // Switches the current touch's click notification to BasedOnDelta for this drag.
            UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
            
            //アイコン取得し、ドラッグ予約一様アイコンをここから削除
            var target_icon = GetNearSlotItem();
            // Only the newest item can be lifted; it becomes the drag item and leaves the slot,
            // which runs FuncWhileRemoveSlotItem.
            if (target_icon != null)
            {
                SetDragItem(target_icon.item);
                RemoveSlotItem(target_icon);
            }
        }
    }

    /// <summary>
    /// ドロップ
    /// </summary>
    void OnDrop(GameObject go)
    {
        //レシピに飛ばせば削除される
        var item = GetDragItem();
        if (item != null)
        {
            // The drag item is cleared before the add, so a rejected item leaves the drag instead
            // of staying in it.
            SetDragItem(null);

            if( IsCanDropItem(item) )
            {
                AddListItem(item);
            }
        }

    }

    /// <summary>
	///		ドラッグやめてれば反証
	/// </summary>
	void OnPress(bool isPressed)
    {
        if (!isPressed)
        {
            // Releasing the press ends any drag; a lifted item that was never dropped is not
            // returned to this slot here.
            SetDragItem(null);
        }
    }

    /// <summary>
    ///	追加可能
    /// </summary>
    public bool IsPossibleAddMaterial()
    {
        // Pending loads count as occupied: with m_itemMax 10, 8 icons and 2 loads in progress,
        // nothing more can be added.
        int item_count = m_itemList.Count + loadNotificationList.Count;
        if (m_itemMax <= item_count)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// アイテムをリストに追加する
    /// </summary>	
    public void AddListItem(PossessionItemInfo item)
    {
        // size is taken now and is later used as the new item's m_listIndex.
        int size = m_itemList.Count + loadNotificationList.Count;

        //個数オーバーの場合は処理しない
        if (m_itemMax <= size)
        {
            return;
        }

        // 重複していないかをチェック
        if (m_checkDuplicateForID)
        {
            foreach (SlotItem chk in m_itemList)
            {
                if (chk.item.Info.Id == item.Info.Id)
                {
                    return;
                }
            }
        }

        //-------------------------------------------------------
        // ここからアイテムを追加する処理
        //-------------------------------------------------------

        Game.NewResources.ResourcesManager.LoadNotification notify = new Game.NewResources.ResourcesManager.LoadNotification();
        notify.OnResult = (obj) =>
        {
            GameObject prefab = obj as GameObject;

            // The load is no longer pending, so its reserved place now counts through m_itemList,
            // or is freed if the icon cannot be set up.
            loadNotificationList.Remove(notify);

            SlotItem slot_item = new SlotItem();

            //アイテム情報を格納
            slot_item.item = item;
            slot_item.icon = ItemIcon.SetupItemIcon(prefab, m_itemParent.gameObject, new Vector3(0, 0), new Vector3(m_itemWidth, m_itemHeight, 1));
            if (slot_item.icon == null)
            {
                return;
            }

            slot_item.icon.gameObject.AddComponent<UIPanel>();
            slot_item.icon.SetItem(item);

            slot_item.line = slot_item.icon.gameObject.AddComponent<UILineUpItem>();
            // The line item gets the slot's spacing and the parent's target index and is
            // positioned from its center.
            slot_item.line.SetUp(m_itemWidthSpace, m_itemHeightSpace, 0, m_itemParent.m_itemTargetIndex);
            slot_item.line.m_isBasePointCenter = true;
            slot_item.line.m_listIndex = size;

            m_itemList.Add(slot_item);

            //リポジション
            Reposition();
            // The icon is placed in the row first and then slides in from the subclass's drop
            // point.
            slot_item.icon.TweenToIconPosition(GetDropPosition());

            UpdateNumLabel();

            OnAddItem(item);

        };
        loadNotificationList.Add(notify);
        // Requests the item icon prefab; the callback above runs when it arrives.
        SingletonClass<ResourcesManager>.GetInstance().DataLoad(ResourceID.ItemIcon, notify);
        
    }
    
    /// <summary>
    /// アイテム一覧をリボジション
    /// </summary>
    private void Reposition()
    {
        // Only the newest m_itemDispMax items stay shown: with 12 items and m_itemDispMax 10,
        // disp_index is 2, so indexes 0 and 1 are hidden and the rest get depths 0, 5, ..., 45
        // with m_itemDepth 5.
        int disp_index = Mathf.Max(0, m_itemList.Count - m_itemDispMax);
        int depth = 0;

        foreach (var chk in m_itemList)
        {
            if (chk.line.m_listIndex < disp_index)
            {
                chk.line.SetDepth(0);	//妙に描画が重くなるので
                chk.line.gameObject.SetActive( false);
            }
            else
            {
                chk.line.SetDepth(m_itemDepth * (depth++));
                chk.line.gameObject.SetActive(true);
            }
        }

        // UILineUp lays out the children after visibility and depths are set.
        m_itemParent.Reposition( );
    }

    /// <summary>
    /// アイテムを削除し、リストを調整
    /// </summary>
    protected void RemoveSlotItem(SlotItem slot_item)
    {
        // The subclass hook runs while the item is still in the list and its icon still exists.
        FuncWhileRemoveSlotItem(slot_item.item);

        slot_item.icon.DeleteThisObject();
        m_itemList.Remove(slot_item);

        // Renumbering keeps m_listIndex equal to each item's position, which Reposition's
        // comparison with disp_index depends on.
        int index = 0;
        foreach (var item in m_itemList)
        {
            item.line.m_listIndex = index++;
        }

        //リポジション
        Reposition();
        UpdateNumLabel();
    }

    /// <summary>
    /// リストから削除する
    /// </summary>	
    public void RemoveSlotItem(PossessionItemInfo item)
    {
		// Matching is by Info.Id, so any possession with the same id removes the slot entry.
		var slot_item = m_itemList.Find( 
			(obj)=>{
				return (obj.item.Info.Id == item.Info.Id);
			}
		);
        

        //対象外は削除失敗
        if (slot_item == null)
        {
            return;
        }

        RemoveSlotItem(slot_item);
    }

    /// <summary>
    ///	一番直近に追加したスロットアイテム
    /// </summary>
    /// <returns></returns>
    protected SlotItem GetNearSlotItem()
    {
        // The newest item is the last entry, because additions append and removals keep the order.
        if (m_itemList.Count == 0)
        {
            return null;
        }

        return m_itemList[m_itemList.Count - 1];
    }
	
	/// <summary>
	///  ナンバーラベル更新
	/// </summary>	
    private void UpdateNumLabel()
    {
        if (m_itemNumLabel != null)
        {
            // Shows a count like "3 / 10"; pending loads are not counted here.
            m_itemNumLabel.text = m_itemList.Count.ToString() + " / " + m_itemMax.ToString();
        }
    }




	//全てのスロットアイテムを削除する（合成アイテムを挿入したら呼びたい）
	protected void DeleteAll() {
		// Destroys the icons and empties the list without calling FuncWhileRemoveSlotItem or
		// Reposition.
		foreach (var chk in m_itemList)
        {
			chk.icon.DeleteThisObject();
		}

		m_itemList.Clear();
		UpdateNumLabel();
	}



	//アイテムリストの場所にGizmo表示
	public void OnDrawGizmos(){
		if(m_itemParent == null){
			return;
		}

		if(!gameObject.IsActiveInHierarchy()){
			return;
		}
		
		//アイテムアイコンのスケールに併せて表示させる
		Vector3 list_parent_pos = m_itemParent.transform.position;

		// Uses this object's scale but the item parent's position, drawing a white box the size of
		// one icon.
		Matrix4x4 world = transform.localToWorldMatrix;
		float localScaleX = world.m00;
		float localScaleY = world.m11;

		Gizmos.color = Color.white;
		Vector3 set_world_pos = list_parent_pos;

		Vector3 world_size = new Vector3(m_itemWidth * localScaleX,m_itemHeight * localScaleY,0);

		Gizmos.DrawWireCube( set_world_pos , world_size );
	}
}
