/*
 * Shows a campaign reward as a popup that holds one of two panels: an equipment item, or a stacked
 * item with a count. Each panel has its own title and info label. The static OpenWindow passes the
 * created instance to a callback. The caller then picks a panel with one of the two Open
 * overloads, which opens that panel and deactivates the other. SetTitle writes both titles every
 * time it is called, so its result does not depend on which panel was opened.
 */
using UnityEngine;
using GriffonData;

public class UICampaignBountyItem : WindowBase
{
	[SerializeField] private UILabel	equipItemTitleLabel	= null;
	[SerializeField] private UILabel	stackedItemTitleLabel = null;

	[SerializeField] private WindowBase	equipItemRoot		= null;
	[SerializeField] private UILabel	equipItemInfo		= null;
	[SerializeField] private ItemBasic	equipmentItem		= null;

	[SerializeField] private WindowBase	stackedItemRoot		= null;
	[SerializeField] private UILabel	stackedItemInfo		= null;
	[SerializeField] private UIStackItemInfo	stackedItem	= null;

	public enum CampaignType
	{
		PersonalRank,
		GuildQuest,
		EventQuest,
	}



	public static void OpenWindow( System.Action<UICampaignBountyItem> OnCreate )
	{
		// The instance is handed to the caller only through this callback; the method returns
		// nothing.
		WindowManager.PerformedToCreateAndWindow<UICampaignBountyItem>( wnd =>
		{
			OnCreate( wnd );
		}, Window.WindowIndex.CampaignBountyItem );
	}

	public static void CloseWindow()
	{
		WindowManager.Close( Window.WindowIndex.CampaignBountyItem );
	}

	public void Open( string campaignName, int _equipItemID )
	{
		base.Open();

		// If the ID is not in the equipment table, the base window is still opened, but neither
		// panel is set up or deactivated.
		EquipmentItem equipItem = EquipmentItemTableHelper.GetEquipItem( _equipItemID );
		if( equipItem != null ) {
			// The string-table format receives the campaign name and the item name as its first
			// two arguments. The stacked overload below uses the same format entry.
			equipItemInfo.text = string.Format( StringTableHelper.GetStringData( 77u, 0 ), campaignName,
												equipItem.name );

			WindowBase.OpenWnd( equipItemRoot );
			equipmentItem.SetTableItemOnly( equipItem, true );
			stackedItemRoot.gameObject.SetActive( false );
		}
	}

	private void OnClose()
	{
		Close();
	}

	public void Open( string campaignName, int code, uint itemCount )
	{
		base.Open();

		StackItem stackItem = StackedItemTableHelper.GetStackItem( code );
		if( stackItem != null ) {
			stackedItemInfo.text = string.Format( StringTableHelper.GetStringData( 77u, 0 ), campaignName,
												  stackItem.name );

			WindowBase.OpenWnd( stackedItemRoot );
			stackedItem.SetItem( StackedItemTableHelper.GetStackItem( code ), (int)itemCount );
			equipItemRoot.gameObject.SetActive( false );
		}
	}

	public void SetTitle( string title )
	{
		equipItemTitleLabel.text = title;
		stackedItemTitleLabel.text = title;

		// Each label is checked separately because either may lack a StrTableAcquisition
		// component. When one is present it is disabled after the title text has been written.
		StrTableAcquisition acqComponent = equipItemTitleLabel.GetComponent<StrTableAcquisition>();
		if( acqComponent != null ) {
			acqComponent.enabled = false;
		}

		acqComponent = stackedItemTitleLabel.GetComponent<StrTableAcquisition>();
		if( acqComponent != null ) {
			acqComponent.enabled = false;
		}
	}
}
