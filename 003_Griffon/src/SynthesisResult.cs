/*
 * Shows the outcome of a crystal synthesis: the upgraded item, its level before and after, the
 * gain in each stat, an experience gauge from the old value to the new one, and one slot per
 * prefix. SynthesisCrystal calls SetupResult with the before and after items when the finish
 * notification arrives. The final button closes this window and sets RequestProductionFinish on
 * the inventory model.
 */
using UnityEngine;
using System.Collections.Generic;
using Griffon;
using Griffon.Models;
using Solleren.Griffon.Network;
using Synthesis;
using GriffonData;

public class SynthesisResult : WindowBase
{
    [SerializeField]
    private ItemBasic m_baseItem;
    [SerializeField]
    private UILabel m_beforLvLabel;
    [SerializeField]
    private UILabel m_afterLvLabel;
    [SerializeField]
    private UILabel m_addItemLvLabel;
    [SerializeField]
    private UILabel m_addItemAtkLabel;
    [SerializeField]
    private UILabel m_addItemDefLabel;
    [SerializeField]
    private UILabel m_addItemMAtkLabel;
    [SerializeField]
    private UILabel m_addItemMDefLabel;
    [SerializeField]
    private UILabel m_addItemHitLabel;
    [SerializeField]
    private UILabel m_addItemAvoidLabel;

    [SerializeField]
    private ExpGauge		m_itemExpGauge;

	[SerializeField]
	private UISynthesisResultPrefixSlot[]	prefixSlotList;

	// StringTable
	StringData	STR_LV	=	new StringData(52,  0);

	// ExpGaugeが累積で増加する場合に下から順に指定する。
	[SerializeField]
	private Color[]			m_gaugeAddColors;
	[SerializeField]
	private Color			m_gaugeBaseColor = Color.white;

    public override void Close()
    {
        base.Close();
    }

    private void Btn_FinalDisition(GameObject gameObject)
    {
        Close();

        // The window closes before the production finish is flagged on the model.
        ItemInventoryModel.Get().RequestProductionFinish = true;
    }

    public void SetupResult(PossessionItemInfo before_item, PossessionItemInfo after_item, Synthesis.ResultSuccess? success)
    {
        m_baseItem.SetItem(after_item);

        // Each gain is the after value minus the before value. For example, atk going from 120 to
        // 135 shows +15, and an unchanged stat shows nothing.
        int d_lv = after_item.Info.EnhanceLevel - before_item.Info.EnhanceLevel;
        int d_atk = after_item.param.atk - before_item.param.atk;
        int d_matk = after_item.param.matk - before_item.param.matk;
        int d_def = after_item.param.def - before_item.param.def;
        int d_mdef = after_item.param.mdef - before_item.param.mdef;
        int d_hit = after_item.param.hit - before_item.param.hit;
        int d_avoid = after_item.param.avoid - before_item.param.avoid;

        // The before label uses rarity-formatted level text, while the after label is the plain
        // level prefix plus the number.
        SetAddParamText(m_beforLvLabel, DatabaseAsset.GetRarityLvText(before_item.ItemData.rarity, before_item.Info.EnhanceLevel, before_item.ItemData.enhance.max_lv));
        SetAddParamText(m_afterLvLabel, StringTableHelper.GetStringData(STR_LV) + after_item.Info.EnhanceLevel.ToString());
        SetAddParamText(m_addItemLvLabel, d_lv);
        SetAddParamText(m_addItemAtkLabel, d_atk);
        SetAddParamText(m_addItemDefLabel, d_def);
        SetAddParamText(m_addItemMAtkLabel, d_matk);
        SetAddParamText(m_addItemMDefLabel, d_mdef);
        SetAddParamText(m_addItemHitLabel, d_hit);
        SetAddParamText(m_addItemAvoidLabel, d_avoid);

		// The gauge draws the pre-synthesis experience in the base color and the gain in the add
		// colors.
		m_itemExpGauge.Before(before_item.LevelForGauge, before_item.GetDeltaExp(), before_item.GetNextExp());
		m_itemExpGauge.After(after_item.LevelForGauge, after_item.GetDeltaExp(), after_item.GetNextExp());
		m_itemExpGauge.BeforeColor(m_gaugeBaseColor);
		m_itemExpGauge.AfterColor(m_gaugeAddColors);
		m_itemExpGauge.Disp(true);

		// Slots past the number of prefixes are hidden, and prefixes past the number of slots are
		// not shown. With 4 slots and 2 prefixes, slots 0 and 1 get the first two entries of the
		// display order and slots 2 and 3 are hidden.
		int gameSlotMax				= prefixSlotList.Length;
		List<int>	displayOrder	= after_item.PrefixSlotDisplayOrder;
		int			prefixNum		= displayOrder.Count;
		for (int dispPrefix = 0; dispPrefix < gameSlotMax; dispPrefix++)
		{
			if (dispPrefix < prefixNum)
			{
				prefixSlotList[dispPrefix].gameObject.SetActive(true);
				prefixSlotList[dispPrefix].SetBuildupItem(before_item, after_item, displayOrder[dispPrefix], m_gaugeBaseColor, m_gaugeAddColors);
			}
			else
			{
				prefixSlotList[dispPrefix].gameObject.SetActive(false);
			}
		}
    }

    private void SetAddParamText(UILabel label, int param)
    {
        // Unassigned labels are skipped, so any stat label can be left out of the layout.
        if (label == null) return;

        // Non-zero values get a leading plus sign; zero leaves the label empty.
        label.text = (param != 0 ? string.Format("+{0:d}", param) : string.Empty);
    }

    private void SetAddParamText(UILabel label, string str)
    {
        if (label == null) return;

        label.text = str;
    }
}
