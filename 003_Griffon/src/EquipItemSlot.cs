/*
 * Shows one equipped-item slot as an icon and turns clicks and drags on it into selection and drag
 * state in the static ItemInventoryModel. Setting Item loads the icon prefab on first use through
 * ResourcesManager and builds the ItemIcon in the load callback. Later sets reuse that icon, and
 * setting null hides it. Clicks and drags are ignored when isLock is set, the slot is empty or an
 * optional predicate refuses; otherwise they set SelectedItem and isNeedUpdateItemDetail. A drag
 * also sets DragDropItem, and a tray slot empties itself when dragged.
 */
using System;
using UnityEngine;

using Griffon;
using Griffon.Models;

using Game.NewResources;

//左にあるギアのスロット
public class EquipItemSlot : GriffonBehaviour
{
	//■パブリック
	public bool m_isTray;
	public bool isLock = false;
	[SerializeField]
	private bool validEquipIcon = true;

	private ItemIcon m_itemIcon;

	private PossessionItemInfo m_item;

	
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

	public event Func<PossessionItemInfo, bool> FuncIsCanClick;
	public event Func<PossessionItemInfo, bool> FuncIsCanDrag;

	public event Action<PossessionItemInfo> ActionOnClick;

	public int m_itemWidth = 100;
	public int m_itemHeight = 100;
	public bool m_isDraggable = true;

	//アイテム情報を入れて、更新する
	public PossessionItemInfo Item
	{
		get
		{
			return m_item;
		}
		set
		{
			m_item = value;
			if (null != m_item)
			{
				if(null == m_itemIcon)
				{
					loadNotification.OnResult = delegate(object obj)
					{
						var prefab = obj as GameObject;
						
						if (null == m_itemIcon)
						{
							// The null check keeps repeated loads from building a second icon, and
							// SetItemIcon reads m_item at callback time, so the most recently set
							// item is shown.
							m_itemIcon = ItemIcon.SetupItemIcon(prefab, gameObject, new Vector3(0f, 0f, 0f), new Vector3(m_itemWidth, m_itemHeight, 1f));
						}
						SetItemIcon();
                        m_itemIcon.gameObject.SetActive(true);
					};

					// Setting Item again before the load finishes issues another load on the same
					// notification; a later completion reuses the icon already built.
					SingletonClass<ResourcesManager>.GetInstance().DataLoad(ResourceID.ItemIcon, loadNotification);
				}
				else
				{
					SetItemIcon();
                    m_itemIcon.gameObject.SetActive(true);
				}
			}
			else
			{
				if(null != m_itemIcon)
				{
					m_itemIcon.gameObject.SetActive(false);
				}
			}
		}
	}

	void SetItemIcon()
	{
		if (validEquipIcon)
		{
			m_itemIcon.SetItem(m_item);
		}
		else
		{
			m_itemIcon.SetItem(m_item, null);
		}
	}

	/// <summary>
	/// Detaching the callback keeps a load that completes after destruction from reaching this
	/// slot.
	/// </summary>
	void OnDestroy()
	{
		loadNotification.OnResult = null;
	}

	//■クリックされたとき
	private void OnClick()
	{
		if (isLock)
		{
			return;
		}

		if (null == this.Item)
		{
			return;
		}

		if (null != this.FuncIsCanClick && !this.FuncIsCanClick(this.Item))
		{
			return;
		}

		if (null != ItemInventoryModel.DragDropItem)
		{
			OnDrop(null);
		}

		ItemInventoryModel.SelectedItem = this.Item;
		ItemInventoryModel.isNeedUpdateItemDetail = true;

		if(null != ActionOnClick)
		{
			ActionOnClick(this.Item);
		}
	}

	//■ドラッグ中
	private void OnDrag(Vector2 delta)
	{
		if (isLock)
		{
			return;
		}

		if (null == this.Item)
		{
			return;
		}

		if (!m_isDraggable)
		{
			return;
		}

		// With no FuncIsCanDrag subscribed, items marked isSaleSelected can't be dragged;
		// otherwise the predicate alone decides.
		if(null == FuncIsCanDrag)
		{
			//条件メソッドが登録されていない場合は以前からある条件でチェック
			if(Item.isSaleSelected){
				return;
			}
		}
		else if (!this.FuncIsCanDrag(Item))
		{
			return;
		}
		
		var item = ItemInventoryModel.DragDropItem;
		if (null == item)
		{
			//押さえてるのが自分だとわかってるので、スクロールビューとのドラッグを阻止
			UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;

			//ドラッグする
			ItemInventoryModel.DragDropItem = this.Item;
			ItemInventoryModel.SelectedItem = this.Item;
			ItemInventoryModel.isNeedUpdateItemDetail = true;

			// A tray slot empties its own Item when dragged out, which hides its icon.
			if (m_isTray)
			{
				this.Item = null;
			}
		}
	}

	//■押されたときに実行
	private void OnPress(bool isPressed)
	{
		if (isLock)
		{
			return;
		}

		if (null == this.Item)
		{
			return;
		}

		//ドラッグの時に、プレスが走って強化画面に即飛ぶ現象を回避
		if(this.Item.isSaleSelected){
			return;
		}

		//プレスが放されたら
		if (!isPressed)
		{
			ItemInventoryModel.DragDropItem = null;
		}
	}

	//★ドロップが行われた際に呼ばれる
	private void OnDrop(GameObject go)
	{
		
	}


	/// <summary>
	/// Worked values: neither flag gives white (1, 1, 1); sale only gives (0.5, 0.5, 0.5); base
	/// only gives a blue tint (0.7, 0.7, 1.0); both give (0.2, 0.2, 0.5). The icon must already be
	/// loaded.
	/// </summary>
	public void SetIconGrayOUt(bool isBaseSelect, bool isSaleSelected){

		float value = 1.0f;
		float colorSimle = 0.0f;

    	if(isSaleSelected){
    		value = value - 0.5f;
    	}
    	
		if (isBaseSelect)
		{
			colorSimle = 0.3f;
		}

		m_itemIcon.SetIconColor(new Color(value - colorSimle, value - colorSimle,value));
	}

	/// <summary>
	/// Draws the m_itemWidth by m_itemHeight icon area in the slot's local space, so the slot's
	/// size is visible in the editor scene view.
	/// </summary>
	void OnDrawGizmos()
	{
		if (!this.gameObject.activeInHierarchy){
			return;
		}

		var t = this.transform;

		Gizmos.color = Color.red;
   		Gizmos.matrix = t.localToWorldMatrix;
		Gizmos.DrawWireCube(Vector3.zero, new Vector3(m_itemWidth, m_itemHeight, 0));
	}
}
