/*
 * Runs the prefix-synthesis screen by opening and closing its four sub-windows (main list, prefix
 * select, result, sign) in response to inventory model events and button handlers. When the model
 * holds both a base item and a material item, CheckGoToPrefixSelect validates them. If either
 * fails, it shows a warning dialog whose OK clears the material. Otherwise it sets the static
 * SlotLock and, after a 0.6 second coroutine, opens the prefix select window if both items are
 * still set. The base item slot and the item list read SlotLock and refuse input while it is true.
 * Model handlers are added in OnEnable and removed in OnDisable.
 */
using UnityEngine;
using System.Collections;

public class SynthesisPrefix : WindowBase
{
	/// <summary>
	/// Static so the base item slot and the item list can read it without a reference; while it is
	/// true they ignore clicks, drags and drops.
	/// </summary>
	static public bool SlotLock { get; set; }
	
	public SynthesisPrefixMain  m_prefix;
	public SynthesisPrefixSelect m_select;
	public SynthesisPrefixResult m_result;
	public WindowSign            m_sign;

	/// <summary>
	/// Each entry is looked up through StringTableHelper and used as a format string, with the
	/// offending item's name as its argument.
	/// </summary>
	GriffonData.StringData STR_WARNING_NO_PREFIX	  = new GriffonData.StringData(50, 117);
	GriffonData.StringData STR_WARNING_NO_EMPTY_SLOT  = new GriffonData.StringData(50, 115);
	
	void Awake(){
		SlotLock = false;
		// Hides all children so nothing shows until one of the Open methods is called.
		gameObject.SetActiveForChildren(false);
	}

	public override void Close()
	{
		ManageClose();
		WindowBase.CloseWnd(m_prefix);
		WindowBase.CloseWnd(m_select);
		WindowBase.CloseWnd(m_result);
		WindowBase.CloseWnd(m_sign);
		// Only the material is cleared; the base item stays in the model for the next visit.
		Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem = null;
	}

	void OnEnable() {
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_prefix_material_item_update     += notify_prefix_material_item_update;
		model.notify_prefix_base_item_update         += notify_prefix_base_item_update;
		model.notify_synthesis_prefix_finish         += notify_synthesis_prefix_finish;
		model.NotifySynthesisProduction              += NotifySynthesisProduction;
	}

	protected override	 void OnDisable(){
		Griffon.Models.ItemInventoryModel model = Griffon.Models.ItemInventoryModel.Get();
		model.notify_prefix_material_item_update     -= notify_prefix_material_item_update;
		model.notify_prefix_base_item_update         -= notify_prefix_base_item_update;
		model.notify_synthesis_prefix_finish         -= notify_synthesis_prefix_finish;
		model.NotifySynthesisProduction              -= NotifySynthesisProduction;
		base.OnDisable();
	}

	void NotifySynthesisProduction(string result)
	{
		// "Start" hides main, sign and select, and "Finish" brings main and sign back and closes
		// the result; any other string does nothing.
		if (result.CompareTo("Start") == 0) {
			CloseWnd(m_prefix);
			CloseWnd(m_sign);
			CloseWnd(m_select);
		}
		else if (result.CompareTo("Finish") == 0) {
			OpenWnd(m_prefix);
			OpenWnd(m_sign);
			CloseWnd(m_result);
		}
	}

	void notify_prefix_material_item_update(PossessionItemInfo item)
	{
		// Both slot events run the same check, so the move to prefix select happens whichever item
		// is set last.
		CheckGoToPrefixSelect();
	}

	void notify_prefix_base_item_update(PossessionItemInfo item)
	{
		CheckGoToPrefixSelect();
	}
	
	void notify_synthesis_prefix_finish(Synthesis.PrefixResultInfo result)
	{
		if(!this.gameObject.IsActiveInHierarchy())
		{
			return;
		}

		// 結果表示
		if(m_result != null)
		{
			WindowBase.OpenWnd(m_result);
			// The result window is opened before SetupResult fills it.
			m_result.SetupResult(result);
		}

		// 完了
		new EventTrigger().Event_Synthesis_Prefix_Result();
	}

	#region UI処理

	public void OpenBaseSelect()
	{
		ManageOpen();
		WindowBase.OpenWnd(m_prefix);
		WindowBase.OpenWnd(m_sign);
		WindowBase.CloseWnd(m_select);
		WindowBase.CloseWnd(m_result);
	}

	public void OpenPrefixSelect()
	{
		ManageOpen();
		WindowBase.OpenWnd(m_select);
		// The main window stays open; only its item list slides out.
		m_prefix.RequestItemListMove(false);
		WindowBase.CloseWnd(m_result);
	}

	public void ClosePrefixSelect()
	{
		WindowBase.CloseWnd(m_select);
		m_prefix.RequestItemListMove(true);
	}

	public void OpenResult()
	{
		WindowBase.OpenWnd(m_result);
	}

	#endregion

	/// <summary>
	/// Order matters: both items present, then no pending transition, then a usable material
	/// prefix, then an empty base slot.
	/// </summary>
	void CheckGoToPrefixSelect()
	{
		Griffon.Models.ItemInventoryModel ItemModel = Griffon.Models.ItemInventoryModel.Get();
		PossessionItemInfo matterial_item = ItemModel.SynthesisPrefixMaterialItem;
		PossessionItemInfo base_item = ItemModel.SynthesisPrefixBaseItem;
		
		// アイテム選択中
		if (matterial_item == null || base_item == null) {
			return;
		}

		// パーツ選択への遷移スロットが済んでいない時
		if (SlotLock) {
			// Prevents a second coroutine when notifications repeat during the 0.6 second wait.
			return;
		}

		if (!matterial_item.IsOneEnablePrefix()) {
			CommonDialog.Open_Ok(
				string.Format(StringTableHelper.GetStringData(STR_WARNING_NO_PREFIX), matterial_item.ItemData.name), 
				delegate(CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) 
				{
					Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem = null;
					dialog.Close();
					return;
				}
			);			
			return;
		}

		// As in the previous case, OK clears the material item and leaves the base item selected.
		if (!base_item.IsEmptyPrefixSlot()) {
			CommonDialog.Open_Ok(
				string.Format(StringTableHelper.GetStringData(STR_WARNING_NO_EMPTY_SLOT), base_item.ItemData.name), 
				delegate(CommonDialog.Result result, CommonDialog.ButtonType select_btn, CommonDialog dialog) 
				{
					Griffon.Models.ItemInventoryModel.Get().SynthesisPrefixMaterialItem = null;
					dialog.Close();
					return;
				}
			);			
			return;
		}

		// Set before the coroutine starts, so Update in the base item slot shows its filter
		// straight away.
		SlotLock = true;
		StartCoroutine(WaitGoToPrefixSelect());
	}
	
	IEnumerator WaitGoToPrefixSelect()
	{
		yield return new WaitForSeconds(0.6f);

		Griffon.Models.ItemInventoryModel ItemModel = Griffon.Models.ItemInventoryModel.Get();
		PossessionItemInfo material_item = ItemModel.SynthesisPrefixMaterialItem;
		PossessionItemInfo base_item = ItemModel.SynthesisPrefixBaseItem;

		// アイテム選択中
		if (material_item != null && base_item != null) {
			OpenPrefixSelect();
		}
	}

	// トップに戻る
	void Btn_GoToTop(GameObject gameobject)
	{
		Close();
		SynthesisWindow window = SynthesisWindow.GetSynthesisWindow();
		window.GoToTop();
	}

	// ベースアイテムを水晶材料へ（メインへ：旧ベースアイテム）に戻す
	void Btn_GoToMain(GameObject gameobject)
	{
		OpenBaseSelect();
	}

	// 水晶材料選択中ベースアイテムに戻る
	void Btn_SelectBack(GameObject gameobject)
	{
		ClosePrefixSelect();
	}
	
	// 結果決定ボタン
	void Btn_ResultDisition(GameObject gameObject)
	{
		WindowBase.CloseWnd(m_result);
	}

	// 水晶材料を外す
	void Btn_MaterialItem(GameObject gameObject)
	{
		// Only acts while the select window is open, returning to the base selection view.
		if (m_select.IsOpen()) {
			ClosePrefixSelect();
		}
	}
}
