using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Griffon;
using Solleren.Griffon.Network;

/// <summary>
/// 装備品の並び替えメニュー。画面ごとの項目 (ボタン) の組を一つだけ開き、押された並び順を渡して閉じる。
/// GetSortQuery は並び順を装備品の一覧に掛ける
/// </summary>
public class UIItemSortMenu : WindowBase
{
	/// <summary>
	/// メニューの種類 (pages の並び)
	/// </summary>
	public enum MenuType
	{
		Sort1_Warehouse,
		Sort2_Warehouse,
		Sort1_Synthesis,
		Sort2_SynthesisBuildup,
		Sort2_SynthesisPrefix,
		Sort2_SynthesisCrystal,
		Sort2_SynthesisEvolution,
		Sort2_EquipmentAll,
		Sort2_EquipmentWeapon,
		Sort2_EquipmentArmor,
	}

	/// <summary>
	/// 並び順を選ぶボタン
	/// </summary>
	[Serializable]
	public class SortButton
	{
		public GameButton button;
		public ItemSortType type;
	}

	/// <summary>
	/// MenuType ごとのボタンの親
	/// </summary>
	[SerializeField]
	private GameObject[] pages;
	[SerializeField]
	private SortButton[] buttons;

	// Neither the code nor a data file gives this category's number; 10 is a category that no
	// caller uses by number. The id is the ItemSortType's value.
	private const uint StrCategorySortType = 10u;

	private Action<ItemSortType> onSelect;

	public void OpenSort1_Warehouse(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort1_Warehouse, on_select); }
	public void OpenSort2_Warehouse(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_Warehouse, on_select); }
	public void OpenSort1_Synthesis(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort1_Synthesis, on_select); }
	public void OpenSort2_SynthesisBuildup(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_SynthesisBuildup, on_select); }
	public void OpenSort2_SynthesisPrefix(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_SynthesisPrefix, on_select); }
	public void OpenSort2_SynthesisCrystal(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_SynthesisCrystal, on_select); }
	public void OpenSort2_SynthesisEvolution(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_SynthesisEvolution, on_select); }
	public void OpenSort2_EquipmentAll(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_EquipmentAll, on_select); }
	public void OpenSort2_EquipmentWeapon(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_EquipmentWeapon, on_select); }
	public void OpenSort2_EquipmentArmor(Action<ItemSortType> on_select) { OpenMenu(MenuType.Sort2_EquipmentArmor, on_select); }

	private void OpenMenu(MenuType type, Action<ItemSortType> on_select)
	{
		onSelect = on_select;
		if (pages != null)
		{
			for (int i = 0; i < pages.Length; i++)
			{
				UIUtility.SetActive(pages[i], i == (int)type);
			}
		}
		if (buttons != null)
		{
			foreach (SortButton sort_button in buttons)
			{
				if (sort_button.button != null)
				{
					sort_button.button.m_messageTarget = gameObject;
					sort_button.button.m_functionName = "OnSelectSort";
				}
			}
		}
		WindowBase.OpenWnd(this);
	}

	private void OnSelectSort(GameObject button_object)
	{
		SortButton selected = buttons.FirstOrDefault(b => b.button != null && b.button.gameObject == button_object);
		if (selected == null)
		{
			return;
		}
		Action<ItemSortType> action = onSelect;
		onSelect = null;
		Close();
		if (action != null)
		{
			action(selected.type);
		}
	}

	/// <summary>
	/// 並び順の表示名
	/// </summary>
	public static string SortTypeToString(ItemSortType type)
	{
		return StringTableHelper.GetStringData(StrCategorySortType, (uint)type);
	}

	/// <summary>
	/// type の並び順・絞り込みを query に掛ける。query がすでに並べてあれば、その次の並び順になる
	/// (1 回目が第 1 キー、2 回目が第 2 キー)。AllCharacter、None など並びを持たない種類はそのまま返す。
	/// is_base_unselected: 合成でベースがまだ選ばれていないか (どの種類の並びも変えない)
	/// </summary>
	public static IEnumerable<PossessionItemInfo> GetSortQuery(ItemSortType type, IEnumerable<PossessionItemInfo> query, bool is_base_unselected = false)
	{
		switch (type)
		{
		case ItemSortType.HighRarity:		return Order(query, s => (int)s.ItemData.rarity, true);
		case ItemSortType.LowRarity:		return Order(query, s => (int)s.ItemData.rarity, false);
		case ItemSortType.New:				return Order(query, s => s.Info.Id, true);
		case ItemSortType.Old:				return Order(query, s => s.Info.Id, false);
		case ItemSortType.HighLevel:		return Order(query, s => s.Info.EnhanceLevel, true);
		case ItemSortType.LowLevel:			return Order(query, s => s.Info.EnhanceLevel, false);
		case ItemSortType.HighAtk:			return Order(query, s => s.param.atk, true);
		case ItemSortType.LowAtk:			return Order(query, s => s.param.atk, false);
		case ItemSortType.HighMAtk:			return Order(query, s => s.param.matk, true);
		case ItemSortType.LowMAtk:			return Order(query, s => s.param.matk, false);
		case ItemSortType.HighDef:			return Order(query, s => s.param.def, true);
		case ItemSortType.LowDef:			return Order(query, s => s.param.def, false);
		case ItemSortType.HighMDef:			return Order(query, s => s.param.mdef, true);
		case ItemSortType.LowMDef:			return Order(query, s => s.param.mdef, false);
		case ItemSortType.HighCost:			return Order(query, s => s.ItemData.cost, true);
		case ItemSortType.LowCost:			return Order(query, s => s.ItemData.cost, false);
		case ItemSortType.ThereIsPrefix:	return Order(query, s => s.ValidPrefixCount, true);
		case ItemSortType.NoPrefix:			return Order(query, s => s.ValidPrefixCount, false);
		case ItemSortType.HighPrice:		return Order(query, s => s.ItemData.sale_price, true);
		case ItemSortType.LowPrice:			return Order(query, s => s.ItemData.sale_price, false);
		case ItemSortType.VisibleWeapon:	return Order(query, s => s.SortVisibleWeaponPoint(), true);
		case ItemSortType.VisibleArmor:		return Order(query, s => s.SortVisibleGuardPoint(), true);
		case ItemSortType.InvisibleWeapon:	return Order(query, s => s.SortInvisibleWeaponPoint(), true);
		case ItemSortType.InvisibleArmor:	return Order(query, s => s.SortInvisibleGuardPoint(), true);
		case ItemSortType.VisibleWeaponRight: return Order(query, s => s.SortCategoryWeaponRight(), true);
		case ItemSortType.VisibleWeaponLeft: return Order(query, s => s.SortCategoryWeaponLeft(), true);
		case ItemSortType.VisibleHead:		return Order(query, s => s.SortCategoryHead(), true);
		case ItemSortType.VisibleBody:		return Order(query, s => s.SortCategoryBody(), true);
		case ItemSortType.VisibleLeg:		return Order(query, s => s.SortCategoryLeg(), true);
		case ItemSortType.VisibleWarrior:	return Order(query, s => s.SortCategoryWarrior(), true);
		case ItemSortType.VisibleFighter:	return Order(query, s => s.SortCategoryFighter(), true);
		case ItemSortType.VisibleMagician:	return Order(query, s => s.SortCategoryMagician(), true);

		case ItemSortType.Filter_RareFollowing:		return query.Where(s => RARITY.RARE <= s.ItemData.rarity);
		case ItemSortType.Filter_RareOnly:			return query.Where(s => RARITY.RARE <= s.ItemData.rarity && s.ItemData.rarity < RARITY.SUPER_RARE);
		case ItemSortType.Filter_SuperRareFollowing: return query.Where(s => RARITY.SUPER_RARE <= s.ItemData.rarity);
		case ItemSortType.Filter_SuperRareOnly:		return query.Where(s => RARITY.SUPER_RARE <= s.ItemData.rarity && s.ItemData.rarity < RARITY.ULTRA_RARE);
		case ItemSortType.Filter_SwordMaster:	return FilterJob(query, JOB.SWORDMASTER);
		case ItemSortType.Filter_Paladin:		return FilterJob(query, JOB.PALADIN);
		case ItemSortType.Filter_Monk:			return FilterJob(query, JOB.MONK);
		case ItemSortType.Filter_Assassin:		return FilterJob(query, JOB.ASSASSIN);
		case ItemSortType.Filter_Warlock:		return FilterJob(query, JOB.WARLOCK);
		case ItemSortType.Filter_Wizard:		return FilterJob(query, JOB.WIZARD);
		case ItemSortType.Filter_Berserker:		return FilterJob(query, JOB.BERSERKER);
		case ItemSortType.Filter_WeaponRight:	return FilterPosition(query, EQUIPPED_POSITION.WEAPON_RIGHT);
		case ItemSortType.Filter_WeaponLeft:	return FilterPosition(query, EQUIPPED_POSITION.WEAPON_LEFT);
		case ItemSortType.Filter_Head:			return FilterPosition(query, EQUIPPED_POSITION.HEAD);
		case ItemSortType.Filter_Body:			return FilterPosition(query, EQUIPPED_POSITION.BODY);
		case ItemSortType.Filter_Leg:			return FilterPosition(query, EQUIPPED_POSITION.LEG);
		}
		return query;
	}

	private static IEnumerable<PossessionItemInfo> Order(IEnumerable<PossessionItemInfo> query, Func<PossessionItemInfo, int> key, bool descending)
	{
		IOrderedEnumerable<PossessionItemInfo> ordered = query as IOrderedEnumerable<PossessionItemInfo>;
		if (ordered != null)
		{
			return descending ? ordered.ThenByDescending(key) : ordered.ThenBy(key);
		}
		return descending ? query.OrderByDescending(key) : query.OrderBy(key);
	}

	private static IEnumerable<PossessionItemInfo> FilterJob(IEnumerable<PossessionItemInfo> query, JOB job)
	{
		return query.Where(s => s.ItemData.equipJobs.Contains(job));
	}

	private static IEnumerable<PossessionItemInfo> FilterPosition(IEnumerable<PossessionItemInfo> query, EQUIPPED_POSITION position)
	{
		return query.Where(s => s.ItemData.equip_position == position);
	}
}
