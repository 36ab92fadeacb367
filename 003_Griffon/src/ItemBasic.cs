/*
 * Fills one item panel's labels, sprites, experience gauge, prefix slots and icon from an owned
 * item (SetItem) or from master table data only (SetTableItemOnly). For an owned item, UpdateItem
 * does the work and also reruns whenever the inventory model reports a change to that same item
 * instance, as long as the component is enabled. The icon is not placed in the scene up front: the
 * first refresh starts a resource load, and its callback builds the icon at the dummy icon's local
 * position and scale. The prefix slot area shows either evolution material info or prefix slots,
 * depending on EvolutionDisplayMode. Static helpers for rarity sprites and evolution materials can
 * also be used without an instance.
 */
using System.Collections.Generic;
using UnityEngine;
using Solleren.Griffon.Network;
using GriffonData;
using Griffon;
using Griffon.Models;
using Game.NewResources;

public class ItemBasic : GriffonBehaviour
{
	/// <summary>
	/// Set only through SetItem, which rejects null and items whose masterItemID is 0, and cleared
	/// in OnDestroy.
	/// </summary>
	public PossessionItemInfo m_item { get; private set; }
	
	// inspector
	[SerializeField] private UILabel m_nameLabel = null;
	[SerializeField] private UILabel m_levelLabel = null;
	[SerializeField] private UILabel maxLevelLabel = null;

	[SerializeField] private UILabel m_atkLabel = null;
	[SerializeField] private UILabel m_matkLabel = null;
	[SerializeField] private UILabel m_defLabel = null;
	[SerializeField] private UILabel m_mdefLabel = null;
	[SerializeField] private UILabel m_hitLabel = null;
	[SerializeField] private UILabel m_avoidLabel = null;

	[SerializeField] private UILabel maxAtkLabel = null;
	[SerializeField] private UILabel maxMatkLabel = null;
	[SerializeField] private UILabel maxDefLabel = null;
	[SerializeField] private UILabel maxMdefLabel = null;
	[SerializeField] private UILabel maxHitLabel = null;
	[SerializeField] private UILabel maxAvoidLabel = null;
	
	[SerializeField] private UILabel costLabel = null;
	[SerializeField] private UILabel costNameLabel = null;
	[SerializeField] private UILabel sellLabel = null;
	[SerializeField] private UILabel baseExpLabel = null;

	[SerializeField] private GameObject  m_dummyIcon = null;
	[SerializeField] private ExpGauge    m_expGauge = null;
	[SerializeField] private GameObject  m_lvMaxObj = null;	//レベルカンストの時表示オブジェクト

	[SerializeField] private UIPrefixSlot[] prefixSlotList = null;
	
	[SerializeField] private UICheckbox m_protectCheckBox = null;
	[SerializeField] private GameObject m_protectImage = null;
	
	[SerializeField] private GameObject m_weaponParamCollect = null;	//武器
	[SerializeField] private GameObject m_guardParamCollect  = null;	//防具

	[SerializeField] private UIEquipedJobIconList equipJobIcon   = null;
	[SerializeField] private UILabel holderNameLabel    = null;

	[SerializeField] private UISprite raritySprite     = null;
	[SerializeField] private UISprite rarityPlusSprite = null;
	[SerializeField] private UISprite rarityPlusPlusSprite = null;
	
	[SerializeField] private GameButton prefixDetailButton = null;
	
	[SerializeField] private int m_nameLengthLimit = 0;
	
	/// <summary>
	/// Format and label texts are held in static fields, so every panel shares the same caches.
	/// </summary>
	public static StringDataCache ItemCostString = new StringDataCache(52, 3);		//盗賊のバッグ装備中のコスト表記
	public static StringDataCache ItemCapacityString = new StringDataCache(52, 17); //盗賊のバッグ選択中のキャパシティ表記
	public static StringDataCache ItemMaxLevelString = new StringDataCache(52, 4);	//最大レベル表記
	public static StringDataCache EvolutionMaterialCountString = new StringDataCache(52, 300);	//所持スタックアイテム数（使用予定数）
	public static StringDataCache EvolutionMaterialSameEquipItemOnly = new StringDataCache(50, 62);	//進化素材「同じ装備のみ」
	public static StringDataCache EvolutionMaterialSpecificOrMoreRarity = new StringDataCache(50, 59);	//進化素材「指定以上の希少度」


	public bool EvolutionDisplayMode{get;set;}		//プレフィックス領域を進化説明に切り替えるフラグ
	public bool DisableUserSetting{get;set;}			//伝説印ボタン他のユーザー操作を禁止するフラグ

	/// <summary>
	/// Decided once in Awake, from whether any max label is wired in the inspector.
	/// </summary>
	bool isEnableMaxParam = false;

	private ItemIcon m_itemIcon = null;
	/// <summary>
	/// One notification is reused for every icon load, so a second refresh during a load replaces
	/// its callback instead of starting another load.
	/// </summary>
	private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();
	
	private void Awake() {
		//MAX表記
		if (maxAtkLabel != null || maxDefLabel != null) {
			isEnableMaxParam = true;
		}
	}
  
	private void OnEnable()
	{
		// The subscription is paired with OnDisable, so hidden panels ignore updates and are not
		// left registered with the model.
		ItemInventoryModel.Get().notify_one_item_update += notify_one_item_update;
	}

	private void OnDisable()
	{
		ItemInventoryModel.Get().notify_one_item_update -= notify_one_item_update;
	}

	private void OnDestroy()
	{
    // Drops the pending icon callback and the item reference when the panel is destroyed.
    loadNotification.OnResult = null;
    m_item = null;
  }

	void notify_one_item_update(PossessionItemInfo item)
	{
		// Compares references, so only an update to the exact instance this panel shows triggers a
		// redraw.
		if (item != m_item) return;
		UpdateItem();
	}

	/// アイテムデータセット
	/// 操作系やリストは新しく作られているのでIDからではなくクラスでセットすることにした
	public void SetItem(PossessionItemInfo item)
	{
		// A null or zero-ID item is ignored, and the previously shown item stays displayed.
		if(item == null){
			return;
		}
		if (item.masterItemID == 0){
			return;
		}
		m_item = item;

		UpdateItem();
	}

	/// <summary>
	/// Draws everything from m_item, which must already be set, and at the end calls the
	/// UpdateItemEx hook so subclasses can add to the panel.
	/// </summary>
	private void UpdateItem()
	{
		if (m_item == null) return;

		// Stays null unless a branch below finds an equip state, and is then passed to the icon.
		Item.EquippedType? equipped_type = null;

		var item_data = m_item.ItemData;
		if( item_data != null )
		{
			if( m_nameLabel != null ) {
				m_nameLabel.text = UITextAnalysis.LengthLimit(item_data.name, m_nameLengthLimit);
			}
			UpdateItemLevel(item_data, m_item.Info.EnhanceLevel);
			UpdateItemCost(item_data);
			
			if( sellLabel != null ) sellLabel.text = item_data.sale_price.ToString();
			if( baseExpLabel != null ) baseExpLabel.text = item_data.enhance.composition_exp.ToString();

			// With a holder label and an unpacked item, the state comes from the equipped
			// character: another character gives OtherCharacter, the selected one gives
			// SelectedCharacter, and no character leaves it null. In every other case the item
			// reports its own state.
			if( holderNameLabel != null && !m_item.IsPacked() )	//盗賊のバッグの表記切り替え
			{
				var character = m_item.FindEquippedCharacter();
				if (character != null)
				{
					if (character.Id != UserInfoModel.Get().SelectedCharacterId)
					{
						equipped_type = Item.EquippedType.OtherCharacter;
					}
					else
					{
						equipped_type = Item.EquippedType.SelectedCharacter;
					}
				}
			}
			else
			{
				equipped_type = m_item.GetEquippedType();
			}

			UpdateItemArmorParam(item_data, m_item.param);

			// The holder label is always cleared, even after the equipping character has been
			// looked up above.
			if( holderNameLabel != null) holderNameLabel.text = string.Empty;
			if( equipJobIcon != null) equipJobIcon.SetEquipJobs( item_data.equipJobs );

			SetRaritySprite( item_data.rarity, item_data.rarityPlus, raritySprite, rarityPlusSprite, rarityPlusPlusSprite );
		}


		if( m_expGauge != null ) {
			// At max level the gauge is drawn full as 1/1 instead of using the remaining
			// experience.
			if(m_item.IsMaxLv()) {
				m_expGauge.SimpleDisp( 1, 1 );
			} else {
				m_expGauge.SimpleDisp( m_item.GetDeltaExp(), m_item.GetNextExp() );
			}
		}
		

		//Ex情報の更新
		if( EvolutionDisplayMode && item_data != null ){
			EquipmentItem.Evolution evo = item_data.evolution;
			
			// In evolution mode at most the first three slots show evolution entries, indices 0 to
			// 2, and the rest are hidden. With only two slots, indices 0 and 1 are used.
			int Slot_Num = prefixSlotList.Length;
			for(int i = 0; i < Slot_Num; ++i)
			{
				if(i < 3){
					prefixSlotList[i].gameObject.SetActive(true);
					prefixSlotList[i].SetEvolutionInfo(evo, i);
				}else{
					prefixSlotList[i].gameObject.SetActive(false);
				}
			}
			if(prefixDetailButton != null)
				prefixDetailButton.gameObject.SetActive(evo.IsEvolution());	//進化可能武器のみ詳細ボタン表示
		}else{
			// Slots follow the item's display order. Order entries beyond the number of slots are
			// not shown, and slots beyond the order count are hidden.
			var order = m_item.PrefixSlotDisplayOrder;
			int list_num = order.Count;
			int Slot_Num = prefixSlotList.Length;
			for(int i = 0; i < Slot_Num; ++i)
			{
				if(i < list_num){
					prefixSlotList[i].gameObject.SetActive(true);
					prefixSlotList[i].SetItem( m_item, order[i] );
				}else{
					prefixSlotList[i].gameObject.SetActive(false);
				}
			}
			if(prefixDetailButton != null)
				prefixDetailButton.gameObject.SetActive(!(m_item.GetAllPrefixSlotCount() == 0));
		}

		
		if( m_lvMaxObj != null ) SwitchActiveObject( m_lvMaxObj, m_item.IsMaxLv() );

		// The first refresh only schedules icon creation. Later refreshes update the existing icon
		// directly.
		if( m_itemIcon == null )
		{
			if( m_dummyIcon != null )
			{
				bool is_loading = loadNotification.IsLoading();
				// The callback reads m_item when it runs but captures this call's equipped_type,
				// so the latest refresh's values win once the load finishes.
				loadNotification.OnResult = (obj) =>
				{
					m_itemIcon = ItemIcon.SetupItemIcon( obj as GameObject, gameObject, m_dummyIcon.transform.localPosition, m_dummyIcon.transform.localScale );
					m_itemIcon.SetItem(m_item, equipped_type);		//メンバにセットするのでデータ作り直しはされない
				} ;

				// Starts a load only if none is in progress; a running load will invoke the
				// callback that was just replaced.
				if( !is_loading ) {
					SingletonClass<ResourcesManager>.GetInstance().DataLoad( ResourceID.ItemIcon, loadNotification );
				}
			}
		}
		else
		{
			m_itemIcon.SetItem(m_item, equipped_type);
		}
		
		UpdateProtect();
		UpdateItemEx();
	}
	
	/// アイテムテーブルデータセット
	public void SetTableItemOnly(EquipmentItem item, bool potential_prefix = false)
	{
		if( m_nameLabel != null ) {
			m_nameLabel.text = UITextAnalysis.LengthLimit(item.name, m_nameLengthLimit);
		}
		UpdateItemLevel(item, 1);
		UpdateItemCost( item );
			
		if( sellLabel != null ) sellLabel.text = item.sale_price.ToString();
		if( baseExpLabel != null ) baseExpLabel.text = item.enhance.composition_exp.ToString();

		UpdateItemArmorParam( item, item.base_param );

		if (holderNameLabel != null) holderNameLabel.text = string.Empty;

		if( equipJobIcon != null)
			equipJobIcon.SetEquipJobs( item.equipJobs );

		SetRaritySprite( item.rarity, item.rarityPlus, raritySprite, rarityPlusSprite, rarityPlusPlusSprite );

		if( m_expGauge != null )
			m_expGauge.SimpleDisp( 0, 1 );
			
		//Ex情報の更新
		if( EvolutionDisplayMode ){
			EquipmentItem.Evolution evo = item.evolution;
			
			int Slot_Num = prefixSlotList.Length;
			for(int i = 0; i < Slot_Num; ++i)
			{
				if(i < 3){
					prefixSlotList[i].gameObject.SetActive(true);
					prefixSlotList[i].SetEvolutionInfo(evo, i);
				}else{
					prefixSlotList[i].gameObject.SetActive(false);
				}
			}
			if(prefixDetailButton != null)
				prefixDetailButton.gameObject.SetActive(evo.IsEvolution());	//進化可能武器のみ詳細ボタン表示
		}else{
			// Outside evolution mode, slots show merged potential prefix rates when
			// potential_prefix is true and are hidden otherwise. The detail button is always
			// hidden here.
			if(potential_prefix){
				SetPotentialPrefix(item);		//潜在プレフィックス武器のみ表示
			}else{
				int Slot_Num = prefixSlotList.Length;
				for(int i = 0; i < Slot_Num; ++i)
					prefixSlotList[i].gameObject.SetActive(false);
			}
			if(prefixDetailButton != null)
				prefixDetailButton.gameObject.SetActive(false);
		}


		if( m_lvMaxObj != null ) SwitchActiveObject( m_lvMaxObj, false );

		if( m_itemIcon == null )
		{
			if( m_dummyIcon != null )
			{
				bool is_loading = loadNotification.IsLoading();
				// Captures the table item parameter, so the icon built later shows this table
				// entry.
				loadNotification.OnResult = (obj) =>
				{
					m_itemIcon = ItemIcon.SetupItemIcon( obj as GameObject, gameObject, m_dummyIcon.transform.localPosition, m_dummyIcon.transform.localScale );
					m_itemIcon.SetItem(item);		//テーブルデータでセット
				} ;

				if( !is_loading ) {
					SingletonClass<ResourcesManager>.GetInstance().DataLoad( ResourceID.ItemIcon, loadNotification );
				}
			}
		}
		else
		{
			m_itemIcon.SetItem(item);			//テーブルデータでセット
		}
	}
	
	/// <summary>
	/// The level text is built from rarity, the given level and the item's maximum level. The max
	/// label formats that maximum into a shared template.
	/// </summary>
	private void UpdateItemLevel(GriffonData.EquipmentItem item, int level)
	{
		if( m_levelLabel != null ) {
			m_levelLabel.text = DatabaseAsset.GetRarityLvText(item.rarity, level, item.enhance.max_lv);
		}
		
		//最大レベル表記
		if( maxLevelLabel != null ) {
			maxLevelLabel.text = string.Format(ItemMaxLevelString.Text, item.enhance.max_lv);
		}
	}

	private void UpdateItemCost(GriffonData.EquipmentItem item)
	{
		if( costLabel != null) costLabel.text = item.cost.ToString();

		/// 盗賊のバッグ変更に伴いキャパシティ表記を調整
		if (item.is_visible){
			if( costNameLabel != null) costNameLabel.text = ItemCapacityString.Text;
		}else{
			if( costNameLabel != null) costNameLabel.text = ItemCostString.Text;
		}
	}
	
	/// <summary>
	/// disp_type chooses whether the weapon group (attack, magic attack, hit) or the guard group
	/// (defence, magic defence, avoid) is filled and shown. Any other type hides both groups, and
	/// labels of a hidden group keep their old text.
	/// </summary>
	private void UpdateItemArmorParam(GriffonData.EquipmentItem item, GriffonData.ArmorParam now)
	{
		bool weapon_param = (item.disp_type == DISP_PARAM_TYPE.WEAPON);
		bool guard_param = (item.disp_type == DISP_PARAM_TYPE.GUARD);
		
		GriffonData.ArmorParam max_param;
		
		//現在のパラメーター
		if( weapon_param ){
			if( m_atkLabel != null ) m_atkLabel.text = now.atk.ToString();
			if( m_matkLabel != null ) m_matkLabel.text = now.matk.ToString();
			if( m_hitLabel != null ) m_hitLabel.text = now.hit.ToString();
		}
		
		if( guard_param ){
			if( m_defLabel != null ) m_defLabel.text = now.def.ToString();
			if( m_mdefLabel != null ) m_mdefLabel.text = now.mdef.ToString();
			if( m_avoidLabel != null ) m_avoidLabel.text = now.avoid.ToString();
		}
		
		//最大時のパラメータ（レベル計算のみ）
		if(isEnableMaxParam){
			// Max values are computed at the item's max enhance level, not from the current
			// parameters passed in.
			max_param = EquipmentItemTableHelper.GetTotalArmorParam(item, item.enhance.max_lv);
			if( weapon_param ){
				if( maxAtkLabel != null ) maxAtkLabel.text = max_param.atk.ToString();
				if( maxMatkLabel != null ) maxMatkLabel.text = max_param.matk.ToString();
				if( maxHitLabel != null ) maxHitLabel.text = max_param.hit.ToString();
			}
			
			if( guard_param ){
				if( maxDefLabel != null ) maxDefLabel.text = max_param.def.ToString();
				if( maxMdefLabel != null ) maxMdefLabel.text = max_param.mdef.ToString();
				if( maxAvoidLabel != null ) maxAvoidLabel.text = max_param.avoid.ToString();
			}
		}


		if( m_weaponParamCollect != null) SwitchActiveObject( m_weaponParamCollect, weapon_param );
		if( m_guardParamCollect != null) SwitchActiveObject( m_guardParamCollect, guard_param );

	}

	/// <summary>
	/// Works out the plus count from the rarity, then uses the overload below.
	/// </summary>
	public static void SetRaritySprite(RARITY rarity, UISprite rarity_sprite, UISprite plus_sprite, UISprite plusplus_sprite)
	{
		int plus = EquipmentItem.Read_ItemRarityPlus( rarity );
		ItemBasic.SetRaritySprite( rarity, plus, rarity_sprite, plus_sprite, plusplus_sprite );
	}

	/// <summary>
	/// Nothing is changed when rarity_sprite is null, including the plus sprites. With rarity_plus
	/// 2 both plus sprites show, with 1 only the first shows, and with 0 or less both are hidden.
	/// </summary>
	public static void SetRaritySprite(RARITY rarity, int rarity_plus, UISprite rarity_sprite, UISprite plus_sprite, UISprite plusplus_sprite)
	{
		if (rarity_sprite != null)
		{
			string raritySpriteName = ItemIcon.GetRaritySpriteName(rarity);			//Objectの共有を避けるためstringにする
			rarity_sprite.spriteName = raritySpriteName;

			if (plus_sprite != null) {
				if (0 < rarity_plus){
					SwitchActiveObject(plus_sprite.cachedGameObject, true);
					plus_sprite.spriteName = raritySpriteName + ItemIcon.GetAddRarityPlusName();
				}else{
					SwitchActiveObject(plus_sprite.cachedGameObject, false);
				}
			}
			if (plusplus_sprite != null) {
				if (1 < rarity_plus){
					SwitchActiveObject(plusplus_sprite.cachedGameObject, true);
					plusplus_sprite.spriteName = raritySpriteName + ItemIcon.GetAddRarityPlusName();
				}else{
					SwitchActiveObject(plusplus_sprite.cachedGameObject, false);
				}
			}
		}
	}

	private void HideItemArmorParam()
	{
		if (m_weaponParamCollect != null)
			SwitchActiveObject(m_weaponParamCollect, false);
		if (m_guardParamCollect != null)
			SwitchActiveObject(m_guardParamCollect, false);
	}

	//タイプ別に処理をさせたかったので
	public virtual void UpdateItemEx()
	{
	}

	/// アイコンが縮小しながらTweenで動く演出（保留
	public void IconTween(Vector3 world_position)
	{
		if( m_itemIcon == null ) return;
		
		m_itemIcon.TweenToIconPosition(world_position);
	}

	/// <summary>
	/// The checkbox is hidden when user settings are disabled, but its state still follows the
	/// item. It is written only when it differs from IsProtection.
	/// </summary>
	private void UpdateProtect()
	{
		if (m_item == null) return;
		
		if( m_protectCheckBox != null) {
			m_protectCheckBox.gameObject.SetActive(!DisableUserSetting);

			if( m_protectCheckBox.isChecked != m_item.IsProtection) {
				m_protectCheckBox.isChecked = m_item.IsProtection;
			}
		}
		
		if( m_protectImage != null ) SwitchActiveObject( m_protectImage, m_item.IsProtection );
	}

	/// <summary>
	/// Fills one evolution material row for material slot index, or clears the row if the item
	/// cannot evolve or the slot is invalid.
	/// </summary>
	public static void SetEvolutionItem(EquipmentItem.Evolution evo, int index, UILabel label, UILabel count_label, UIStackItemIconRoot icon)
	{
		if(evo.IsEvolution() && evo.ValidMaterialStackItem(index)){
			int stack_id = evo.materialStackItem[index];
			int stack_num = evo.materialStackItemCount[index];
			StackItemModelInfo info = StackItemModel.Get().GetInfo(stack_id);
			
			//指定数量より多く持っていても999で表示する
			int has_num = Mathf.Min(info.Count, 999);
			
			if(label != null) label.text = info.Master.name;
			if(count_label != null) count_label.text = string.Format(EvolutionMaterialCountString.Text , has_num , stack_num);
			if(icon != null){
				icon.SetIconActivate(true);
				icon.SetItem(info.Master.Icon);
			}
		}else{
			if(label != null) label.text = string.Empty;
			if(count_label != null) count_label.text = string.Empty;
			if(icon != null) icon.SetIconActivate(false);
		}
	}
	
	/// <summary>
	/// Shows which kind of equipment the evolution accepts as material, chosen by selfEvolving.
	/// Non-evolving items get an empty label.
	/// </summary>
	public static void SetEvolutionMaterialEquipItem(EquipmentItem.Evolution evo, UILabel info_label)
	{
		if(evo.IsEvolution()){
			//進化素材を分ける
			if(evo.selfEvolving){
				if(info_label != null) info_label.text = EvolutionMaterialSameEquipItemOnly.Text;
			}else{
				if(info_label != null) info_label.text = EvolutionMaterialSpecificOrMoreRarity.Text;
			}
		}else{
			if(info_label != null) info_label.text = string.Empty;
		}
	}

	//スロットにプレフィックスをセットするだけ
	public void SetPotentialPrefix(EquipmentItem item)
	{
		// Each entry of grant_slot1 is read at the same index as GrantRates, so it must be at
		// least as long.
		int Slot_Num = prefixSlotList.Length;
		
		if(item != null){
			int[] prob_num = item.prefix.GrantRates;
			int prefix_num = prob_num.Length;
			// Keyed by prefix ID, so slots show prefixes in ascending ID order.
			SortedList<int, int> prefix_list = new SortedList<int, int>();

			//確率に0を指定された場合は互いのデータを統合
			for(int i = 0; i < prefix_num; ++i){
				// Entries with prefix ID 0 are skipped. Repeated IDs have their rates added
				// together, for example IDs [5,3,5] with rates [10,20,30] give {3:20, 5:40}.
				if(item.prefix.grant_slot1[i] == 0) continue;
				if(prefix_list.ContainsKey(item.prefix.grant_slot1[i])){
					prefix_list[item.prefix.grant_slot1[i]] += prob_num[i];
				}else{
					prefix_list.Add(item.prefix.grant_slot1[i], prob_num[i]);
				}
			}
			
			int list_num = prefix_list.Count;

			// Each distinct prefix gets one slot, and prefixes beyond the slot count are not
			// shown.
			for(int i = 0; i < Slot_Num; ++i)
			{
				if(i < list_num){
					int prefix_id = prefix_list.Keys[i];
					int prefix_num_parent = prefix_list.Values[i];
					prefixSlotList[i].gameObject.SetActive(true);
					prefixSlotList[i].SetPotentialPrefix(PrefixTableHelper.GetPrefixInfo(prefix_id), prefix_num_parent);
				}else{
					prefixSlotList[i].gameObject.SetActive(false);
				}
			}

		}else{
			for(int i = 0; i < Slot_Num; ++i)
				prefixSlotList[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Callers check parentObject for null before calling, because this helper does not.
	/// </summary>
	public static void SwitchActiveObject(GameObject parentObject, bool enable)
	{
		parentObject.SetActive( enable );
	}

	private void ItemDetail(GameObject gameobject)
	{
		ItemInfoWindow.OpenItemInfoWindow(m_item);
	}

	/// <summary>
	/// Sends the protect request, then redraws the protect UI from the item's current state.
	/// </summary>
	private void OnActivate_Protect(bool isActive)
	{
		if (m_item == null) return;

		ItemInventoryModel.Get().RequestItemProtect( m_item, isActive );
		UpdateProtect();
	}
	
	private void OnPrefixDetail(GameObject gameobject)
	{
		if (m_item == null) return;

		// Evolution mode opens the evolution detail window. Otherwise the prefix detail window
		// opens and receives DisableUserSetting, so the same restriction applies there.
		if( EvolutionDisplayMode ){
			WindowManager.PerformedToCreateAndWindow<UIItemEvolutionDetail>(
				(wnd) => { wnd.Open( m_item ); }
				, Window.WindowIndex.ItemEvolutionDetail);

		}else{
			WindowManager.PerformedToCreateAndWindow<UIPrefixDetail>(
				(wnd) => { wnd.Open(); wnd.SetItem(m_item, DisableUserSetting); }
				, Window.WindowIndex.PrefixDetail);
		}
	}
	
	public void OnDrawGizmos()
	{
		if( ! gameObject.IsActiveInHierarchy() ) return;
		
		
		if( m_dummyIcon == null ) return;
		
		// Marks where the loaded icon will be placed, using the dummy icon's local offset and size
		// scaled by the x and y diagonal of this object's world matrix.
		var pos = transform.position;
		var sc = gameObject.transform.localToWorldMatrix;
		var scX = sc.m00;
		var scY = sc.m11;
		
		Gizmos.color = Color.red;
		
		Vector3 position = pos;
		position.x += m_dummyIcon.transform.localPosition.x * scX;
		position.y += m_dummyIcon.transform.localPosition.y * scY;
		
		Vector3 scale = m_dummyIcon.transform.localScale;
		scale.x *= scX;
		scale.y *= scY;
		// Depth is set to zero, so the gizmo is drawn as a flat rectangle.
		scale.z *= 0;
		
		Gizmos.DrawWireCube(position, scale);
	}
}
