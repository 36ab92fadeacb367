/*
 * Fills one prefix slot row with the prefix name, maximum level, extra text, experience, category
 * colour and icon, and lock marker. Every widget is null-checked, so a prefab may leave any of
 * them out. SetItem draws a slot of a possessed item, SetPotentialPrefix draws a bonus prefix with
 * a value, and SetEvolutionInfo draws evolution materials. Static helpers let other views write
 * the empty or unopened slot text and the name-with-level text. OnRemovePrefix sends a removal
 * request for the Uid and Slot stored by the last SetItem.
 */
using UnityEngine;
using Griffon.Models;
using GriffonData;

public class UIPrefixSlot : GriffonBehaviour
{
	// 名前文字列
	public static StringDataCache PrefixNameLvString = new StringDataCache( 52, 210 );
	// 特別付与の名前文字列
	public static StringDataCache PrefixPotentialNameString = new StringDataCache( 52, 211 );
	// 名前＋レベル MAX文字列
	public static StringDataCache PrefixNameLvMaxString = new StringDataCache( 52, 212 );
	// 最大レベル文字列
	public static StringDataCache PrefixMaxLvString = new StringDataCache( 52, 213 );
	// 未開放の文字列
	public static StringDataCache PrefixNoSlotString = new StringDataCache( 52, 201 );
	// スロットが空の文字列
	public static StringDataCache PrefixSlotEmptyString = new StringDataCache( 52, 202 );

	/// <summary>
	/// スロットのアイテムUID取得
	/// </summary>
	public int Uid { get; private set; }

	/// <summary>
	/// ユーザーのスロットID
	/// </summary>
	public int Slot { get; private set; }

	/// <summary>
	/// スロットにプレフィックスが存在しないかどうか
	/// </summary>
	public bool IsNotPrefix { get; private set; }

	/// <summary>
	/// プレフィックス名
	/// </summary>
	public string PrefixName { get { return nameLabel ? nameLabel.text : null; } }
	
	
	[SerializeField]
	private	UISprite backSprite;
	
	[SerializeField]
	private	UISprite categorySprite;
	
	[SerializeField]
	protected UILabel nameLabel;
	
	[SerializeField]
	private	ExpGauge expGauge;
	
	[SerializeField]
	private UILabel exLabel;
	
	[SerializeField]
	private UILabel totalExpLabel;
	
	[SerializeField]
	private UILabel evolutionItemCountLabel;

	[SerializeField]
	private UILabel maxLevelLabel;
	
	[SerializeField]
	private GameObject collectEnableSlotObject;

	[SerializeField]
	private GameObject slotLockObject;
	
	/// <summary>
	/// Indexed directly by a prefix or slot category, so only categories 0 to 2 have a colour.
	/// Category 2 is tinted and 0 and 1 stay white.
	/// </summary>
	private static Color[] categoryBackColor = new Color[]{ Color.white, Color.white, new Color(1.0f,0.875f,0.5625f,1.0f)};
	
	/// <summary>
	/// プレフィックス情報の設定
	/// </summary>
	/// <param name="item">Item.</param>
	/// <param name="slot">Slot.</param>
	public void SetItem(PossessionItemInfo item, int slot)
	{
		// Uid and Slot are stored from this call so that OnRemovePrefix can target this slot
		// later.
		var prefix_data = item.GetSlotPrefixData(slot);
		var prefix_lv = item.Info.GetPrefixLevel(slot);
		var prefix_exp = item.GetPrefixDeltaExp(slot);
		var enableSlot = item.IsEnablePrefixSlot(slot);
		
		Uid = item.Info.Id;
		Slot = slot;
		IsNotPrefix = prefix_data == null;
		
		if(prefix_data != null)
		{
			var param = PrefixTableHelper.GetParam(prefix_data,prefix_lv);
			
			if(nameLabel != null)
			{
				// Always uses the name-with-level format, even at maximum level, unlike
				// SetPrefixText.
				nameLabel.text = string.Format( PrefixNameLvString.Text, param.name, prefix_lv);
			}
			
			if(maxLevelLabel != null)
			{
				maxLevelLabel.text = string.Format( PrefixMaxLvString.Text, prefix_data.maxLevel);
			}

			if(exLabel != null)
			{
				exLabel.text = param.exText;
			}

			if(totalExpLabel != null)
			{
				totalExpLabel.text = prefix_exp.ToString();
			}
			
			if(slotLockObject != null)
			{
				// The lock marker is shown for prefixes that are not grantable.
				slotLockObject.SetActive(!param.grantable);
			}
			
			if(backSprite != null)
			{
				// Back and category sprites show only for an enabled slot, but their colour and
				// icon still come from the prefix's category.
				backSprite.cachedGameObject.SetActive(enableSlot);
				backSprite.color = categoryBackColor[param.category];
			}
			if(categorySprite != null)
			{
				categorySprite.cachedGameObject.SetActive(enableSlot);
				categorySprite.spriteName = GetCategoryIconSpriteName(param.category);
			}
			
		}
		else
		{
			// Empty slot: the name shows the empty or unopened text depending on enableSlot, and
			// the colours come from the slot's own category instead of a prefix.
			SetPrefixSlotLabel(nameLabel,enableSlot);
			var category = item.GetSlotCategory(slot);
			
			if(maxLevelLabel != null)
			{
				maxLevelLabel.text = string.Empty;
			}
			if(exLabel != null)
			{
				exLabel.text = string.Empty;
			}

			if(totalExpLabel != null)
			{
				totalExpLabel.text = string.Empty;
			}

			if(slotLockObject != null)
			{
				slotLockObject.SetActive(false);
			}
			
			if(backSprite != null)
			{
				backSprite.cachedGameObject.SetActive(enableSlot);
				backSprite.color = categoryBackColor[category];
			}
			if(categorySprite != null)
			{
				categorySprite.cachedGameObject.SetActive(enableSlot);
				categorySprite.spriteName = GetCategoryIconSpriteName(category);
			}
		}
		if(collectEnableSlotObject != null)
		{
			// Needs both an opened slot and a prefix in it.
			collectEnableSlotObject.SetActive(enableSlot && prefix_data != null);
		}

		// 経験値の取得
		if(expGauge != null)
		{
			// Re-shown here because SetEvolutionInfo hides it; it is filled from the same delta
			// experience shown in totalExpLabel.
			expGauge.gameObject.SetActive(true);
			expGauge.SimpleDisp(prefix_exp,item.GetPrefixNextExp(slot));
		}
		if(evolutionItemCountLabel != null)
		{
			// 進化素材を何個使用するか
			evolutionItemCountLabel.text = string.Empty;
		}
	}
	
	/// <summary>
	/// プレフィックス情報の設定 補正値
	/// </summary>
	/// <param name="data"></param>
	/// <param name="val"></param>
	public void SetPotentialPrefix(PrefixData data,int val)
	{
		if(data != null)
		{
			// The name shows the bonus value instead of a level, and the maximum level comes from
			// the looked-up parameters. Back and category sprites are always shown.
			var param = PrefixTableHelper.GetParam(data);
			if(nameLabel != null)
			{
				nameLabel.text = string.Format( PrefixPotentialNameString.Text, param.name, val);
			}
			
			if(maxLevelLabel != null)
			{
				maxLevelLabel.text = string.Format( PrefixMaxLvString.Text, param.maxLevel);
			}

			if(exLabel != null)
			{
				exLabel.text = param.exText;
			}

			if(backSprite != null)
			{
				backSprite.cachedGameObject.SetActive(true);
				backSprite.color = categoryBackColor[param.category];
			}
			if(categorySprite != null)
			{
				categorySprite.cachedGameObject.SetActive(true);
				categorySprite.spriteName = GetCategoryIconSpriteName(param.category);
			}

			if(slotLockObject != null)
			{
				slotLockObject.SetActive(!param.grantable);
			}
		}
		else
		{
			// Without data the slot is drawn as unopened and all category visuals are hidden.
			SetPrefixSlotLabel(nameLabel,false);
			if(maxLevelLabel != null)
			{
				maxLevelLabel.text = string.Empty;
			}
			if(exLabel != null)
			{
				exLabel.text = string.Empty;
			}
			if(evolutionItemCountLabel != null)
			{
				evolutionItemCountLabel.text = string.Empty;
			}
			if(backSprite != null)
			{
				backSprite.cachedGameObject.SetActive(false);
			}
			if(categorySprite != null)
			{
				categorySprite.cachedGameObject.SetActive(false);
			}

			if(slotLockObject != null)
			{
				slotLockObject.SetActive(false);
			}
		}
		if(collectEnableSlotObject != null)
		{
			collectEnableSlotObject.SetActive( data != null);
		}
	}

	/// <summary>
	/// 進化情報を設定
	/// </summary>
	/// <param name="evolution">Evolution.</param>
	/// <param name="slot">Slot.</param>
	public void SetEvolutionInfo(EquipmentItem.Evolution evolution,int slot)
	{
		// 進化素材を何個使用するか
		ItemBasic.SetEvolutionItem(evolution, slot, nameLabel,evolutionItemCountLabel, null);
		// Name and count labels are filled by ItemBasic.SetEvolutionItem. Level, gauge, lock and
		// category icon are cleared.
		if(maxLevelLabel != null)
		{
			maxLevelLabel.text = string.Empty;
		}

		if(expGauge != null)
		{
			expGauge.gameObject.SetActive(false);
		}
		
		if(backSprite != null)
		{
			// Shown only when the evolution is active and this slot's material is valid, always in
			// the first category colour.
			backSprite.cachedGameObject.SetActive( evolution.IsEvolution() && evolution.ValidMaterialStackItem(slot));
			backSprite.color = categoryBackColor[0];
		}

		if(slotLockObject != null)
		{
			slotLockObject.SetActive(false);
		}
		
		
		if(categorySprite != null)
		{
			categorySprite.cachedGameObject.SetActive(false);
		}
	}
	
	string GetCategoryIconSpriteName(int category)
	{
		// Category 2 gives "category_2".
		return "category_" + category.ToString();
	}
	
	void OnRemovePrefix()
	{
		// Before any SetItem call, Uid and Slot are both 0.
		Griffon.Models.ItemInventoryModel.Get().RequestRemovePrefix(this.Uid,this.Slot,true);
	}

	/// <summary>
	/// An enabled slot gets the empty-slot text and a disabled one gets the unopened text. A null
	/// label does nothing.
	/// </summary>
	public static void SetPrefixSlotLabel(UILabel label,bool enableSlot)
	{
		if(enableSlot)
		{
			if(label != null)
			{
				label.text = PrefixSlotEmptyString.Text;
			}
		}
		else
		{
			if(label != null)
			{
				label.text = PrefixNoSlotString.Text;
			}
		}
	}

	/// <summary>
	/// プレフィックステキスト表示
	/// </summary>
	/// <param name="prefix_data"></param>
	/// <param name="enableSlot"></param>
	/// <param name="prefix_lv"></param>
	/// <param name="label"></param>
	/// <param name="ex_label"></param>
	public static void SetPrefixText(PrefixData prefix_data,bool enableSlot,int prefix_lv ,UILabel label,UILabel ex_label)
	{
		if(prefix_data != null)
		{
			var param = PrefixTableHelper.GetParam(prefix_data,prefix_lv);
			if(label != null)
			{
				// At maximum level only the name is formatted: with maxLevel 5, level 5 uses the
				// max form and level 4 the name-with-level form.
				if( prefix_data.maxLevel == prefix_lv)
				{
					label.text = string.Format( PrefixNameLvMaxString.Text, param.name);
				}
				else
				{
					label.text = string.Format( PrefixNameLvString.Text, param.name, prefix_lv);
				}
			}
			
			// 拡張説明の変更
			if(ex_label != null)
			{
				ex_label.text = param.exText;
			}
		}
		else
		{
			SetPrefixSlotLabel(label,enableSlot);
			// 拡張説明の変更
			if(ex_label != null)
			{
				ex_label.text = string.Empty;
			}
		}
	}
}
