/*
 * Shows one equipment position: SetItem looks up the owned item by id in the inventory model, puts
 * it in the icon slot, fills the attack or defense numbers and the lost marker, then applies the
 * stored overlay mode again. ItemInfo decides which item the cell stands for. In multi-equip mode,
 * an item temporarily assigned to this position takes priority, and an icon item that is not
 * temporarily equipped counts as none. The overlay mode chooses what covers the icon: nothing, the
 * collect status, a cost label or an enhancement level label. A click reports the stored position
 * and the item resolved at that moment through OnClickItem.
 */
using UnityEngine;
using System;
using Solleren.Griffon.Network;

using Griffon.Models;

using GriffonData;

// 位置にある装備品に関する情報を表示する
public class EquipmentItemUnit : GriffonBehaviour{
	/// <summary>
	/// Max has no case in SetOverlayMode, so choosing it only stores the mode and leaves the
	/// overlay objects as they were.
	/// </summary>
	public enum OverlayMode
	{
		None,
		Status,
		Cost,
		Level,
		Max,
	}
	// 下に被るアイコン
	[SerializeField]
	private GameObject underIconRoot = null;
	// 下地のボタン
	[SerializeField]
	private GameButton button = null;
	// 表示しているアイコン
	[SerializeField]
	private GameObject iconRoot = null;
	[SerializeField]
	private EquipItemSlot icon = null;
	// 上に被るアイコン
	[SerializeField]
	private GameObject overIconRoot = null;
	[SerializeField]
	private GameObject collectStatus = null;
	[SerializeField]
	private GameObject lostIconObj = null;
	[SerializeField]
	private UISprite statusSprite = null;
	[SerializeField]
	private UILabel physicsLabel = null;
	[SerializeField]
	private UILabel magicLabel = null;
	[SerializeField]
	private UILabel overlayLabel = null;

	// 装備位置を取っておく
	private EQUIPPED_POSITION equippedPosition;

	/// <summary>
	/// Starts with an empty handler, so OnClick can raise the event when nothing has subscribed.
	/// </summary>
	public event Action<EQUIPPED_POSITION, PossessionItemInfo> OnClickItem = (EQUIPPED_POSITION, PossessionItemInfo) => {};

	/// <summary>
	/// Set to None in Awake and kept, so SetItem and UpdateCost(int) can apply the same mode again
	/// after the item changes.
	/// </summary>
	private  OverlayMode Overlay{get; set;}
	/// <summary>
	/// Only used in the cost text of hidden items; it is set through the public UpdateCost.
	/// </summary>
	int SumInvisibleCost{get; set;}

	void Awake()
	{
		Overlay = OverlayMode.None;
	}

    // 多重装備モード時のみ使用するItem
    private PossessionItemInfo multiEquipItem { get; set; }

	// 設定アイテムを取得する
	// マルチ装備が有効かどうかをここで判別する
	public PossessionItemInfo ItemInfo
	{
		get
		{
			if (ItemInventoryModel.Get().IsMultiEquipmentMode)
			{ // 多重装備モード用処理
                // An item temporarily assigned to this position wins, even if the icon holds a
                // different item.
                if (multiEquipItem != null)
                    return multiEquipItem;

                // 多重装備されていないアイテムは返さない
                if (icon.Item != null && icon.Item.temporaryEquipPosition < 0)
				    return null;
			}

			// Outside multi-equip mode this is the icon item, which is null when SetItem found no
			// owned item with that id.
			return icon.Item;
		}
	}

	// アイコン親を設定する
	public void SetUnderIconParent(Transform parent)
	{
		// Each of the three icon layers can be moved under its own parent, so the owner can stack
		// them separately from the button.
		underIconRoot.transform.parent = parent;
	}

	public void SetIconParent(Transform parent)
	{
		iconRoot.transform.parent = parent;
	}

	public void SetOverIconParent(Transform parent)
	{
		overIconRoot.transform.parent = parent;
	}

	// アイコンをポジションにセットする
	public void SetItem(EQUIPPED_POSITION pos, int itemID)
	{
		equippedPosition = pos;

        var itemInfoList = ItemInventoryModel.Get().EquipItemList;
		// Gives null when the id is 0 or no owned item has that id.
		var item = itemInfoList.Find(x => x.Info.Id == itemID);

        // 多重装備モード時は、多重装備させているアイテムを別枠で用意
        bool isMultiMode = ItemInventoryModel.Get().IsMultiEquipmentMode;
        if (isMultiMode)
        {
            int temporaryPos = (int)pos;
            // The enum position is compared as an int with the item's temporary position.
            multiEquipItem = itemInfoList.Find(x => x.temporaryEquipPosition == temporaryPos);
        }
        else
        {
            // Clearing it keeps an item from an earlier multi-equip setup out of ItemInfo.
            multiEquipItem = null;
        }

		// This must be set before ItemInfo is read below, because the getter reads icon.Item.
		icon.Item = item;
		button.SetButtonLock( false );

		// 装備品ステータスの表示
		var itemInfo = ItemInfo;

		if(itemInfo != null)
		{
			// With no display type, the status sprite and labels keep whatever they showed before.
			if(itemInfo.ItemData.disp_type != null)
			{
				// Weapons show atk and matk; every other display type shows def and mdef.
				if(itemInfo.ItemData.disp_type == DISP_PARAM_TYPE.WEAPON)
				{
					statusSprite.spriteName = "status_attack";
					physicsLabel.text = itemInfo.param.atk.ToString();
					magicLabel.text   = itemInfo.param.matk.ToString();
				}
				else
				{
					statusSprite.spriteName = "status_defense";
					physicsLabel.text = itemInfo.param.def.ToString();
					magicLabel.text   = itemInfo.param.mdef.ToString();
				}
			}
		}

		// Marks a requested item that cannot be resolved, outside multi-equip mode only: itemID 15
		// not in the list shows the marker, while itemID 0 (empty slot) does not.
		lostIconObj.SetActive(itemID != 0 && itemInfo == null && !isMultiMode);

		// 状態を再セットする
		SetOverlayMode (this.Overlay);
	}

	public void SetOverlayMode(OverlayMode mode)
	{
		Overlay = mode;

		// Each case shows the overlay root only when an item resolves, so an empty cell never
		// shows an overlay.
		var info = ItemInfo;
		switch(mode)
		{
		case OverlayMode.None:
			overIconRoot.SetActive( false );
			break;
		case OverlayMode.Status:
			overIconRoot.SetActive( ItemInfo != null );
			collectStatus.SetActive( ItemInfo != null );
			// The status view hides the text label; the cost and level views turn it on and
			// rewrite its text.
			overlayLabel.enabled = false;
			break;
		case OverlayMode.Cost:
			overIconRoot.SetActive( ItemInfo != null );
			collectStatus.SetActive(false);
			overlayLabel.enabled = true;
			UpdateCost (info);
			break;
		case OverlayMode.Level:
			overIconRoot.SetActive( ItemInfo != null );
			collectStatus.SetActive(false);
			overlayLabel.enabled = true;
			UpdateLevel (info);
			break;
		}

	}

	/// <summary>
	/// Does nothing for an empty name or when the button or its sprite target is missing; otherwise
	/// it writes the same name into entries 0 to 3.
	/// </summary>
	public void SetButtonSpriteName(string name)
	{
		if(string.IsNullOrEmpty( name ))
		{
			return;
		}

		if(button == null || button.m_spriteTarget == null )
		{
			return;
		}

		// 通常ボタンだけ変更する
		button.m_spriteNames[ 0 ] = name;
		button.m_spriteNames[ 1 ] = name;
		button.m_spriteNames[ 2 ] = name;
		button.m_spriteNames[ 3 ] = name;
	}

    public void SetButtonEventID( ButtonEventID event_id )
    {
        // Does nothing when the button is not assigned.
        if( button == null )
        {
            return;
        }

        button.ButtonEvent = event_id;
    }

	/// <summary>
	/// Keeps the sum for later and rewrites the label only while the cost overlay is showing;
	/// otherwise the value is used the next time Cost is chosen.
	/// </summary>
	public void UpdateCost(int sumInvisibleCost)
	{
		SumInvisibleCost = sumInvisibleCost;

		if(Overlay == OverlayMode.Cost)
		{
			UpdateCost (ItemInfo);
		}
	}


	void UpdateCost(PossessionItemInfo item)
	{
		// With no item the label keeps its previous text.
		if(item == null)
		{
			return;
		}

		if(item.ItemData.is_visible)
		{
			string format = string.Format ("{0} {1}", StringTableHelper.GetStringData (52,3), item.ItemData.cost);
			overlayLabel.text = format;
		}
		else	// 隠し装備品だと今見ている枠の装備品でコストが出ないので特別処理
		{
			// Hidden items show the summed cost against the item's own cost, e.g. sum 12 and cost
			// 20 give "<label> 12/20".
			string format = string.Format ("{0} {1}/{2}", StringTableHelper.GetStringData (52,3),
				SumInvisibleCost ,item.ItemData.cost);
			overlayLabel.text = format;
		}
	}
	void UpdateLevel(PossessionItemInfo item)
	{
		if(item == null )
		{
			return;
		}

		// Shows the current enhancement level against its maximum, e.g. level 3 with max 10 gives
		// "<label> 3/10".
		string format = string.Format ("{0} {1}/{2}", StringTableHelper.GetStringData (52,0),
			item.Info.EnhanceLevel,
			item.ItemData.enhance.max_lv);
		overlayLabel.text = format;
	}
	/// <summary>
	/// ItemInfo is resolved at click time, so in multi-equip mode the temporarily assigned item is
	/// reported.
	/// </summary>
	void OnClick()
	{
		// クリックされた位置とアイテムを通知する
		OnClickItem (equippedPosition, ItemInfo);
	}
}
