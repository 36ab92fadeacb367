/*
 * Shows an equipment item next to the item it evolves into, together with up to three stacked
 * materials, an equipment material and the required material rarity. Items that cannot evolve show
 * a label instead. Both Open overloads fill the before slot and then call SetupItem with the table
 * data. Three buttons open an item detail popup for the matching stacked material, reading the
 * material codes from the before slot's possession item.
 */
using UnityEngine;
using GriffonData;
using Solleren.Griffon.Network;

public class UIItemEvolutionDetail : WindowBase
{
	[SerializeField] private ItemBasic beforeItemBasic = null;
	[SerializeField] private GameObject afterItemCollectObject = null;
	[SerializeField] private ItemBasic afterItemBasic = null;
	[SerializeField] private UILabel evolutionInabilityLabel = null;
	[SerializeField] private UILabel material1Label = null;
	[SerializeField] private UILabel material2Label = null;
	[SerializeField] private UILabel material3Label = null;
	[SerializeField] private UILabel material1SubLabel = null;
	[SerializeField] private UILabel material2SubLabel = null;
	[SerializeField] private UILabel material3SubLabel = null;
	[SerializeField] private UISprite materialRaritySprite = null;
	[SerializeField] private UISprite materialRarityPlusSprite = null;
	[SerializeField] private UISprite materialRarityPlusPlusSprite = null;
	[SerializeField] private UIStackItemIconRoot material1Icon = null;
	[SerializeField] private UIStackItemIconRoot material2Icon = null;
	[SerializeField] private UIStackItemIconRoot material3Icon = null;
	[SerializeField] private UILabel materialEquipItemInfoLabel = null;

	public void Open( PossessionItemInfo info )
	{
		base.Open();

		beforeItemBasic.SetItem( info );

		// 進化後アイテム生成
		SetupItem( info.ItemData );
	}

	public void Open( EquipmentItem item )
	{
		base.Open();

		beforeItemBasic.SetTableItemOnly( item, true );

		// 進化後アイテム生成
		SetupItem( item );
	}

	private void SetupItem( EquipmentItem item )
	{
		// A null item leaves the after-item section as the previous Open left it.
		if( item == null ) {
			return;
		}

		if( item.evolution.IsEvolution() ) {
			afterItemCollectObject.SetActive( true );
			evolutionInabilityLabel.enabled = false;
			// The after item comes from the table entry named by afterItemId. Material indices 0,
			// 1 and 2 map in order to the three label, sublabel and icon sets.
			afterItemBasic.SetTableItemOnly( EquipmentItemTableHelper.GetEquipItem( item.evolution.afterItemId ), false );
			ItemBasic.SetEvolutionItem( item.evolution, 0, material1Label, material1SubLabel, material1Icon );
			ItemBasic.SetEvolutionItem( item.evolution, 1, material2Label, material2SubLabel, material2Icon );
			ItemBasic.SetEvolutionItem( item.evolution, 2, material3Label, material3SubLabel, material3Icon );
			ItemBasic.SetEvolutionMaterialEquipItem( item.evolution, materialEquipItemInfoLabel );

			ItemBasic.SetRaritySprite( item.evolution.materialRarity, materialRaritySprite, materialRarityPlusSprite, materialRarityPlusPlusSprite );
		} else {
			// This branch changes only the after-item object and the inability label.
			afterItemCollectObject.SetActive( false );
			evolutionInabilityLabel.enabled = true;
		}
	}

	void OnClose( GameObject gameobject )
	{
		Close();
	}

	void OnBtnEvolutionItem1( GameObject gameobject )
	{
		// The three handlers differ only in the material index, 0 to 2. Each returns without
		// action when beforeItemBasic.m_item is null.
		if( beforeItemBasic.m_item == null ) {
			return;
		}
		DispEvolutionMaterialItemDetail( beforeItemBasic.m_item.ItemData.evolution.materialStackItem[0] );
	}

	void OnBtnEvolutionItem2( GameObject gameobject )
	{
		if( beforeItemBasic.m_item == null ) {
			return;
		}
		DispEvolutionMaterialItemDetail( beforeItemBasic.m_item.ItemData.evolution.materialStackItem[1] );
	}

	void OnBtnEvolutionItem3( GameObject gameobject )
	{
		if( beforeItemBasic.m_item == null ) {
			return;
		}
		DispEvolutionMaterialItemDetail( beforeItemBasic.m_item.ItemData.evolution.materialStackItem[2] );
	}

	void DispEvolutionMaterialItemDetail( int stack_item_code )
	{
		// A code of 0 opens no popup. Any other code creates the item detail window and opens it
		// with the stacked item found for that code.
		if( stack_item_code == 0 ) {
			return;
		}

		// アイテム詳細画面オープン
		WindowManager.PerformedToCreateAndWindow<UIItemDetail>( ( UIItemDetail window ) => {
			window.Open(StackedItemTableHelper.GetStackItem( stack_item_code ) );
		}, Window.WindowIndex.ItemDetail );
	}
}
