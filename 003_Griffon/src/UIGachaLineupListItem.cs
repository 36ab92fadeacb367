using UnityEngine;

/// <summary>
/// ガチャ ラインナップの項目
/// </summary>
public class UIGachaLineupListItem : UIListItemBase 
{
	/// <summary>
	/// 名前表示
	/// </summary>
	[SerializeField]
	UILabel nameLabel = null;

	/// <summary>
	/// 本数表示
	/// </summary>
	[SerializeField]
	UILabel countLabel = null;

	/// <summary>
	/// 装備アイテムアイコン
	/// </summary>
	[SerializeField]
	UIItemIconRoot itemIconRoot = null;

	/// <summary>
	/// スタックアイテムアイコン
	/// </summary>
	[SerializeField]
	UIStackItemIconRoot stackItemIconRoot = null;

	/// <summary>
	/// アイテム種別
	/// </summary>
	private int ItemType
	{
		get;
		set;
	}

	/// <summary>
	/// アイテムコード
	/// </summary>
	private int ItemCode
	{
		get;
		set;
	}

	/// <summary>
	/// アイテムのセット
	/// </summary>
	/// <param name="info">情報</param>
	public void SetItem(GriffonData.LotteryLineupData info)
	{
		// 本数.
		countLabel.text = string.Format( StringTableHelper.GetStringData(62, 6), info.count );

		// アイテムのタイプ.
		ItemType = info.itemType;
		ItemCode = info.itemCode;

		// Only equipment and stack items are drawn; any other type leaves the previous labels and
		// icons as they were.
		switch ((GriffonData.LotteryLineupData.ITEM_TYPE)ItemType)
		{
		case GriffonData.LotteryLineupData.ITEM_TYPE.EQUIPMENT:
			{ // 装備.
				this.SetEquip(info);
				break;
			}
		case GriffonData.LotteryLineupData.ITEM_TYPE.STACK:
			{ // スタックアイテム.
				this.SetStack(info);
				break;
			}
		}
	}

	/// <summary>
	/// 装備アイテムのセット
	/// </summary>
	/// <param name="info">情報</param>
	private void SetEquip(GriffonData.LotteryLineupData info)
	{
		// アイテム情報取得.
		GriffonData.EquipmentItem equipItem = EquipmentItemTableHelper.GetEquipItem( info.itemCode );

		// 名前.
		nameLabel.text = equipItem.name;

		// 装備アイコン.
		itemIconRoot.SetItem(equipItem);

		// アイコンの表示を見せる.
		itemIconRoot.SetIconActivate(true);
		// Exactly one of the two icon roots stays visible, because pooled rows may have shown the
		// other kind before.
		stackItemIconRoot.SetIconActivate(false);
	}

	/// <summary>
	/// スタックアイテム情報のセット
	/// </summary>
	/// <param name="info"></param>
	private void SetStack(GriffonData.LotteryLineupData info)
	{
		// アイテム情報取得.
		GriffonData.StackItem stackItem = StackedItemTableHelper.GetStackItem( info.itemCode );
		
		// 名前.
		nameLabel.text = stackItem.name;

		// スタックアイテムアイコン.
		stackItemIconRoot.SetItem(stackItem.Icon);

		// アイコンの表示を見せる.
		stackItemIconRoot.SetIconActivate(true);
		// Hides the equipment icon a reused row may still be showing.
		itemIconRoot.SetIconActivate(false);
	}
	
	// -----------------------------------

	/// <summary>
	/// アイテム詳細表示
	/// </summary>
	private void OnItemDetailOpen(GameObject gameobject)
	{
		// ItemType and ItemCode saved by SetItem decide which detail view opens, so the click
		// needs no reference to the lineup entry.
		switch ((GriffonData.LotteryLineupData.ITEM_TYPE)ItemType)
		{
		case GriffonData.LotteryLineupData.ITEM_TYPE.EQUIPMENT:
			{ // 装備アイテム.
				WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
					(window) => { window.Open( EquipmentItemTableHelper.GetEquipItem( this.ItemCode ) ); },
					Window.WindowIndex.ItemDetail);
				break;
			}
		case GriffonData.LotteryLineupData.ITEM_TYPE.STACK:
			{ // スタックアイテム.
				WindowManager.PerformedToCreateAndWindow<UIItemDetail>(
					(window) => { window.Open( StackedItemTableHelper.GetStackItem( this.ItemCode ) ); },
					Window.WindowIndex.ItemDetail);
				break;
			}
		}
	}
}
