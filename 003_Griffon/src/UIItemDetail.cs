/*
 * Shows one item in a detail popup. Possession or table equipment data goes to the equipment
 * panel, and stacked data goes to the stack panel. Each Open overload opens its panel and
 * deactivates the other.
 */
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

public class UIItemDetail : WindowBase
{
	// 装備アイテム
	[SerializeField] private ItemBasic equipItem;
	[SerializeField] private WindowBase equipItemWnd;

	// 重ねられるアイテム
	[SerializeField] private UIStackItemInfo stackItem;
	[SerializeField] private WindowBase stackItemWnd;



	public void Open( PossessionItemInfo info )
	{
		base.Open();
		WindowBase.OpenWnd( equipItemWnd );
		equipItem.SetItem( info );

		stackItemWnd.gameObject.SetActive( false );
	}

	public void Open( EquipmentItem item )
	{
		base.Open();
		WindowBase.OpenWnd( equipItemWnd );
		equipItem.SetTableItemOnly( item, true );

		stackItemWnd.gameObject.SetActive( false );
	}

	public void Open( StackedItemInfo info )
	{
		base.Open();
		WindowBase.OpenWnd( stackItemWnd );
		stackItem.SetItem( info );

		equipItemWnd.gameObject.SetActive( false );
	}

	public void Open( StackItem item )
	{
		// A null count is passed on to UIStackItemInfo.SetItem unchanged.
		Open( item, null );
	}

	public void Open( StackItem item, int? count )
	{
		base.Open();
		WindowBase.OpenWnd( stackItemWnd );
		stackItem.SetItem( item, count );

		equipItemWnd.gameObject.SetActive( false );
	}





	public void OnClose( GameObject gameobject )
	{
		Close();
	}

}
