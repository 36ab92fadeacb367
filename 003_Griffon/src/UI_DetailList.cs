/*
 * List rows for detail lists. One row shows a gold or CP amount formatted from the quest result
 * string table. The other row forwards stacked item data to a UIStackItemInfo when one is
 * assigned.
 */
using UnityEngine;

public class UIDetailMoneyListItem : UIListItemBase
{
	[SerializeField] private UILabel	nameLabel;
	[SerializeField] private UILabel	descriptionLabel;
	[SerializeField] private UISprite	goldSprite;



	public void SetMoney( int? gold, int? cp )
	{
		if( gold != null ) {
			nameLabel.text = string.Format( StringTableHelper.GetStringData( StringTable.ID.QUESTRESULT, (uint)StringTable.QuestResultID.GOLD ), gold.Value );
			descriptionLabel.text = string.Empty;
			goldSprite.enabled = true;
		} else {
			goldSprite.enabled = false;
		}

		// When both amounts are given, the CP text overwrites the gold text while the gold sprite
		// stays enabled. When both are null, the labels keep their previous text.
		if( cp != null ) {
			nameLabel.text = string.Format( StringTableHelper.GetStringData( StringTable.ID.QUESTRESULT, (uint)StringTable.QuestResultID.CP ), cp );
			descriptionLabel.text = string.Empty;
		}
	}
}

public class UIDetailStackListItem : UIListItemBase
{
	[SerializeField] private UIStackItemInfo itemInfo;



	public void SetItem( GriffonData.StackItem item )
	{
		if( itemInfo != null ) {
			itemInfo.SetItem( item );
		}
	}

	public void SetItem( Solleren.Griffon.Network.StackedItemInfo item )
	{
		if( itemInfo != null ) {
			itemInfo.SetItem( item );
		}
	}

}
