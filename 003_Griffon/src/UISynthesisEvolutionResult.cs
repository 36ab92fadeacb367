/*
 * Shows the outcome of an evolution. SetupResult puts the evolved item in the item view and fills
 * each label with the after-minus-before change of one stat. Closing the window sets
 * RequestProductionFinish on the inventory model.
 */
using UnityEngine;
using Solleren.Griffon.Network;
using Models = Griffon.Models;

public class UISynthesisEvolutionResult : WindowBase
{
	[SerializeField] ItemBasic baseItem;
	[SerializeField] UILabel afterLvLabel;
	[SerializeField] UILabel addItemLvLabel;
	[SerializeField] UILabel addItemAtkLabel;
	[SerializeField] UILabel addItemDefLabel;
	[SerializeField] UILabel addItemMAtkLabel;
	[SerializeField] UILabel addItemMDefLabel;
	[SerializeField] UILabel addItemHitLabel;
	[SerializeField] UILabel addItemAvoidLabel;

	void Awake()
	{
	}

	public override void Open()
	{
		base.Open();
	}

	public override void Close()
	{
		base.Close();
		// The flag is set after the window's own close.
		Models.ItemInventoryModel.Get().RequestProductionFinish = true;
	}

	public void SetupResult(Synthesis.EvolutionResultInfo result)
	{
		baseItem.SetItem(result.after_item);
		// Each difference is the after value minus the before value. Example: atk going from 120
		// to 150 gives 30, shown as "+30".
		int lv = result.after_item.ItemData.enhance.max_lv - result.before_item.ItemData.enhance.max_lv;
		int atk = result.after_item.ItemData.base_param.atk - result.before_item.ItemData.base_param.atk;
		int matk = result.after_item.ItemData.base_param.matk - result.before_item.ItemData.base_param.matk;
		int def = result.after_item.ItemData.base_param.def - result.before_item.ItemData.base_param.def;
		int mdef = result.after_item.ItemData.base_param.mdef - result.before_item.ItemData.base_param.mdef;
		int hit = result.after_item.ItemData.base_param.hit - result.before_item.ItemData.base_param.hit;
		int avoid = result.after_item.ItemData.base_param.avoid - result.before_item.ItemData.base_param.avoid;

		// The level label uses the text overload with a level text built from rarity, enhance
		// level and max level.
		SetAddParamText(afterLvLabel, DatabaseAsset.GetRarityLvText(result.after_item.ItemData.rarity, result.after_item.Info.EnhanceLevel, result.after_item.ItemData.enhance.max_lv));
		SetAddParamText(addItemLvLabel, lv);
		SetAddParamText(addItemAtkLabel, atk);
		SetAddParamText(addItemDefLabel, def);
		SetAddParamText(addItemMAtkLabel, matk);
		SetAddParamText(addItemMDefLabel, mdef);
		SetAddParamText(addItemHitLabel, hit);
		SetAddParamText(addItemAvoidLabel, avoid);
	}

	private void SetAddParamText(UILabel label, int param)
	{
		if (label == null) return;
		// Negative values keep their own minus sign from {0:d}, positive values get "+", and zero
		// blanks the label. Example: -5 shows "-5" and 0 shows nothing.
		if (param < 0)
		{
			label.text = string.Format("{0:d}", param);
		}
		else if (0 < param)
		{
			label.text = string.Format("+{0:d}", param);
		}
		else
		{
			label.text = string.Empty;
		}
	}

	private void SetAddParamText(UILabel label, string str)
	{
		if (label == null) return;
	label.text = str;
	}
}
