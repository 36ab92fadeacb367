/*
 * Builds the evolution confirm window from the model's base and material items. It shows the
 * evolved item, the three material requirements, the stat changes from the base to the evolved
 * item, and the gold cost. Open calls base.Open and then refreshes the content. Close releases
 * UISynthesisEvolution.SlotLock and clears the material slot, so the selection flow can start
 * again. The evolve button is locked unless both the gold check and the material check pass; both
 * checks are forced to pass during the evolution tutorial. OnEvolve passes the request to the
 * inventory model.
 */
using UnityEngine;
using Griffon.Models;


public class UISynthesisEvolutionConfirm : WindowBase 
{
	[SerializeField] private ItemBasic					itemBasic;			// 進化後のアイテム表示
	[SerializeField] private UIAlertPopupControl		costPopup;			// ゴールド不足時上書きする
	[SerializeField] private UISprite					costOverSprite;		// ゴールド不足時上書きする
	[SerializeField] private UILabel					costLabel;			// ゴールド表示
	[SerializeField] private UILabel					material1Label;		// 素材1表示
	[SerializeField] private UILabel					material2Label;		// 素材2表示
	[SerializeField] private UILabel					material3Label;		// 素材3表示
	[SerializeField] private UILabel					material1SubLabel;	// 素材1個数
	[SerializeField] private UILabel					material2SubLabel;	// 素材2個数
	[SerializeField] private UILabel					material3SubLabel;	// 素材3個数
	[SerializeField] private UIStackItemIconRoot		material1Icon;		// 素材1アイコン
	[SerializeField] private UIStackItemIconRoot		material2Icon;		// 素材2アイコン
	[SerializeField] private UIStackItemIconRoot		material3Icon;		// 素材3アイコン
	[SerializeField] private GameButton					evolutionButton;	// 進化決定ボタン
	[SerializeField] private UILabel					addItemLvLabel;		// アイテム上昇値レベル
	[SerializeField] private UILabel					addItemAtkLabel;	// アイテム上昇値攻撃
	[SerializeField] private UILabel					addItemDefLabel;	// アイテム上昇値防御
	[SerializeField] private UILabel					addItemMAtkLabel;	// アイテム上昇値魔法攻撃
	[SerializeField] private UILabel					addItemMDefLabel;	// アイテム上昇値魔法防御
	[SerializeField] private UILabel					addItemHitLabel;	// アイテム上昇値命中
	[SerializeField] private UILabel					addItemAvoidLabel;	// アイテム上昇値回避
	[SerializeField] private UILabel					addItemCostLabel;	// アイテム上昇値コスト

	/// <summary>
	/// Text placed in front of positive differences by SetAddParamText.
	/// </summary>
	private StringDataCache		addFormat = new StringDataCache(50, 8);


	void Awake() 
	{
	}

    //***************************************************************************
    // Override/WindowBase
    //***************************************************************************
    public override void Open()
    {
        base.Open();
        // Recomputed on every open, so the content matches the slots at that moment.
        UpdateConfirm();
    }

    protected override void Opened()
    {
        base.Opened();
		new EventTrigger().Event_Synthesis_Evolution_Enter_Confirm();
    }

    public override void Close()
	{
		// Releases the lock set by UISynthesisEvolution.CheckGoToConfirm, so the slots accept
		// input again.
		UISynthesisEvolution.SlotLock = false;
		base.Close();

		// Clearing the material means that backing out of confirm requires a new material choice.
		Griffon.Models.ItemInventoryModel.Get().SynthesisEvolutionMaterialItem = null;
		
		new EventTrigger().Event_Synthesis_Evolution_Exit_Confirm();
	}
	
    protected override void Closed()
    {
        base.Closed();
    }


//***************************************************************************
// Behavior Command
//***************************************************************************
	private void UpdateConfirm()
	{
		// 進化確定情報を更新
		PossessionItemInfo equipItem     = ItemInventoryModel.Get().SynthesisEvolutionBaseItem;
		PossessionItemInfo materialItem  = ItemInventoryModel.Get().SynthesisEvolutionMaterialItem;
		// If either slot is empty, nothing is updated and the previous contents stay on screen.
		if (equipItem == null || materialItem == null)
		{
			return;
		}

		GriffonData.EquipmentItem afterItem = EquipmentItemTableHelper.GetEquipItem(equipItem.ItemData.evolution.afterItemId);
		// If the evolution target is not in the table, everything is likewise left as before,
		// including the button lock state.
		if (afterItem == null)
		{
			return;
		}
		itemBasic.EvolutionDisplayMode = true;
		itemBasic.SetTableItemOnly(afterItem);
        
		// Outside the tutorial, gold must cover the cost, and equality passes (cost 500 with 500
		// gold is allowed). Because && binds tighter than ||, evolving also needs a material
		// rarity of at least the required rarity, with both items at max level.
		bool isDuringEvolution = TutorialProgressionModel.IsDuringEvolution;
		
		// ゴールド消費可能かチェック
		bool goldCostFlg = (isDuringEvolution) || (equipItem.ItemData.evolution.gold <= UserInfoModel.Get().Gold);
		
		// 進化決定可能かチェック
		bool evolutionFlg = (isDuringEvolution) || (int)equipItem.ItemData.evolution.materialRarity <= (int)materialItem.ItemData.rarity &&
			equipItem.IsMaxLv() && materialItem.IsMaxLv();
		
		// 素材情報を更新
		ItemBasic.SetEvolutionItem(equipItem.ItemData.evolution, 0, material1Label, material1SubLabel, material1Icon);
		// Rows 1 to 3 take material indexes 0, 1 and 2 of the base item's evolution data.
		ItemBasic.SetEvolutionItem(equipItem.ItemData.evolution, 1, material2Label, material2SubLabel, material2Icon);
		ItemBasic.SetEvolutionItem(equipItem.ItemData.evolution, 2, material3Label, material3SubLabel, material3Icon);
        
		// アイテム情報を更新
		int addLv   = afterItem.enhance.max_lv  - equipItem.ItemData.enhance.max_lv;
		// Each difference is evolved minus base, so a drop shows as negative; for example, base
		// max_lv 30 and evolved max_lv 50 give addLv 20.
		int addCost = afterItem.cost            - equipItem.ItemData.cost;
		
		// 基本値更新
		GriffonData.ArmorParam baseParam  = EquipmentItemTableHelper.GetTotalArmorParam(equipItem.ItemData, equipItem.ItemData.enhance.max_lv);
		// Each side's stats are taken at its own max level, so the changes compare two fully
		// enhanced items.
		GriffonData.ArmorParam afterParam = EquipmentItemTableHelper.GetTotalArmorParam(afterItem, afterItem.enhance.max_lv);
		
		int addAtk  = afterParam.atk    - baseParam.atk;
		int addMAtk = afterParam.matk   - baseParam.matk;
		int addDef  = afterParam.def    - baseParam.def;
		int addMDef = afterParam.mdef   - baseParam.mdef;
		int addHit  = afterParam.hit    - baseParam.hit;
		int addAvoid= afterParam.avoid  - baseParam.avoid;
		
		SetAddParamText(addItemLvLabel,   addLv);
		SetAddParamText(addItemAtkLabel,  addAtk);
		SetAddParamText(addItemDefLabel,  addDef);
		SetAddParamText(addItemMAtkLabel, addMAtk);
		SetAddParamText(addItemMDefLabel, addMDef);
		SetAddParamText(addItemHitLabel,  addHit);
		SetAddParamText(addItemAvoidLabel,addAvoid);
		SetAddParamText(addItemCostLabel, addCost);

		if (costLabel != null)
		{
			// The cost is shown even when it cannot be paid; the overlay below marks that case.
			costLabel.text = equipItem.ItemData.evolution.gold.ToString();
		}
		
		// ゴールド不足時、表示上書き
		if (costPopup != null)
		{
			// The popup and the sprite appear only when gold is short.
			costPopup.Show(!goldCostFlg);
		}
		if (costOverSprite != null)
		{
			costOverSprite.enabled = !goldCostFlg;
		}
		
		// 進化決定
		evolutionButton.SetButtonLock(!(goldCostFlg && evolutionFlg));
	}
	
	/// <summary>
	/// Negative values print with their own minus sign, positive values get the addFormat prefix,
	/// and zero leaves the label blank. For example, -3 shows as -3 and 5 shows as the prefix
	/// followed by 5.
	/// </summary>
	void SetAddParamText(UILabel label, int param)
	{
		if (label == null)
		{
			return;
		}
		
		if (param<0)
		{
			label.text = param.ToString();
		}
		else if (0<param)
		{
			label.text = addFormat.Text + param.ToString();
		}
		else
		{
			label.text = string.Empty;
		}
	}

//***************************************************************************
// Event
//***************************************************************************
	private void OnEvolve()
	{
		// Only passes the request to the model. Hiding confirm and showing the result are left to
		// UISynthesisEvolution's handlers for the model's notifications.
		ItemInventoryModel.Get().RequestEvolutionSynthesis(true);
	}
}
