/*
 * Wraps one owned equipment item's ItemInfo and derives from master tables, on demand, its item
 * data, total armor parameters, enhancement and prefix experience gauges and per-slot prefix data.
 * Assigning Info or calling UpdateItemInfo clears these caches, and each derived getter refills
 * its cache on the next read. Equip state comes from the character list in UserInfoModel, and
 * temporaryEquipPosition can override it. Prefix slots 0 to 2 form category 1 and slots 3 to 5
 * form category 2. The many Sort* methods turn the item into small integer scores for ordering
 * lists, sharing static scratch helpers and a static SortPoint, so two scores must not be computed
 * at once from different threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;

using GriffonData;

using Griffon.Models;


public class PossessionItemInfo {
	/// <summary>
	/// Master item code of the current Info, or 0 when Info is null; ItemData treats 0 as no master
	/// lookup. The Info setter overwrites it, so a direct assignment only holds until Info is set
	/// again.
	/// </summary>
	public int masterItemID;
	/// <summary>
	/// Cache behind ItemData; null means not loaded yet.
	/// </summary>
	EquipmentItem item_data;
	ItemInfo _info;
	public ItemInfo Info {
		get { return _info; }
		set {
            // Resets every cached derived value, so the next read reloads it from the new info.
            // The display order and the C2 prefix caches are reset here as well.
            _info = value;
            isExpUpdate = true;
            isPrefixExpUpdate = true;
            isParamUpdate = true;
            item_data = null;
            prefix1_data = null;
            prefix2_data = null;
            prefix3_data = null;
            c2_prefix1_data = null;
            c2_prefix2_data = null;
            c2_prefix3_data = null;
            _prefixSlotDisplayOrder = null;
            // Zero when value is null, which makes ItemData return null instead of querying the
            // table.
            masterItemID = 0;
            if (null != _info) {
                masterItemID = _info.MasterItemCode;
            }
        }
    }
    public EquipmentItem ItemData {
        get {
            // A failed table lookup is replaced by an empty item for the same code, so the cache
            // is filled and the table is not queried again until Info changes; with masterItemID 0
            // the getter returns null on every call.
            if (null == item_data
                && 0 != masterItemID
                ) {
                item_data = EquipmentItemTableHelper.GetEquipItem(masterItemID);
                if (null == item_data) {
                    item_data = EquipmentItem.MakeEmptyItemData(masterItemID);
                }
            }

            return item_data;
        }
    }

    /// <summary>
    /// Shared loop counter for the prefix methods below (display order, used slot count, prefix
    /// exp). Because it is one field, a loop using it must finish before another of these methods
    /// runs, or the counter is overwritten mid-loop.
    /// </summary>
    private int work_i { get; set; }

    /// <summary>
    /// Builds a new ItemInfo from each field of the source's Info rather than sharing the source's
    /// Info object, and assigning Info resets every cache and recomputes masterItemID from
    /// MasterItemCode. Of the flags, only isMaterialSelect and isVisible are carried over;
    /// isSaleSelected and temporaryEquipPosition keep this object's values.
    /// </summary>
    public void Copy(PossessionItemInfo item) {
        item_data = null;
        masterItemID = item.masterItemID;
        Info = new ItemInfo(
            item.Info.Id,
            item.Info.CharacterId,
            item.Info.MasterItemCode,
            item.Info.PrefixSlotCount,
            item.Info.PrefixSlot1,
            item.Info.PrefixSlot1Exp,
            item.Info.PrefixSlot1Level,
            item.Info.PrefixSlot2,
            item.Info.PrefixSlot2Exp,
            item.Info.PrefixSlot2Level,
            item.Info.PrefixSlot3,
            item.Info.PrefixSlot3Exp,
            item.Info.PrefixSlot3Level,

            item.Info.Category2PrefixSlot1,
            item.Info.Category2PrefixSlot1Exp,
            item.Info.Category2PrefixSlot1Level,
            item.Info.Category2PrefixSlot2,
            item.Info.Category2PrefixSlot2Exp,
            item.Info.Category2PrefixSlot2Level,
            item.Info.Category2PrefixSlot3,
            item.Info.Category2PrefixSlot3Exp,
            item.Info.Category2PrefixSlot3Level,

            item.Info.EnhanceExp,
            item.Info.EnhanceLevel,
            item.Info.EnhanceCount,
            item.Info.Locked
            );
        isMaterialSelect = item.isMaterialSelect;
        isVisible = item.isVisible;
        isParamUpdate = true;
        isExpUpdate = true;
        isPrefixExpUpdate = true;
    }
    
    /// <summary>
    /// Total of the master parameters at the current enhance level; valid only while isParamUpdate
    /// is false.
    /// </summary>
    ArmorParam _param;
    bool isParamUpdate;
    public ArmorParam param { get { UpdateParam(); return _param; } }
    /// <summary>
    /// Recomputes from ItemData and Info.EnhanceLevel only when flagged, so repeated reads of param
    /// cost one table call per reset.
    /// </summary>
    private void UpdateParam() {
        if (!isParamUpdate) { return; }
        _param = EquipmentItemTableHelper.GetTotalArmorParam(ItemData, Info.EnhanceLevel);
        isParamUpdate = false;
    }
    public bool isMaterialSelect;   // 養成素材として選択されているか
    public bool isSaleSelected;     // 売却対象として選択されているか
    public bool isVisible;          // 装備へ装飾されているか
    
    /// <summary>
    /// Marks next_exp and delta_exp stale; set by the Info setter, Copy, UpdateItemInfo and AddExp.
    /// </summary>
    bool isExpUpdate;
    /// <summary>
    /// Exp the current level needs to reach the next one, as loaded by updateExp.
    /// </summary>
    private int next_exp;
    /// <summary>
    /// Exp earned within the current level; equals next_exp at max level so a gauge built from the
    /// pair reads full.
    /// </summary>
    private int delta_exp;
    // 積み増し経験値を加算
    public void AddExp(int add_exp) {
        // end_exp keeps the full amount, because add_exp is consumed by the loop but EnhanceExp
        // must grow by the whole gain at the end.
        int end_exp = add_exp;
        int accumulate_exp = GetDeltaExp();
        // Each pass either levels up and carries the rest forward, or banks the rest and stops.
        // Example: delta 30, next 100, gain 150: 30 + 150 reaches 100, so the level rises and 150
        // - 70 = 80 carries over; if the new level needs 120, the 80 is banked and the loop ends.
        while (0 != add_exp) {
            // At max level the leftover gain no longer affects the level; it still counts toward
            // EnhanceExp below.
            if (IsMaxLv()) {
                accumulate_exp = GetNextExp();
                break;
            }
            // Read again on each pass: setting isExpUpdate after a level-up makes updateExp load
            // the new level's table row.
            int next_lv_exp = GetNextExp();

            if (next_lv_exp <= (accumulate_exp + add_exp)) {
                Info.EnhanceLevel++;
                add_exp -= (next_lv_exp - accumulate_exp);
                isExpUpdate = true;
                accumulate_exp = 0;
            } else {
                accumulate_exp += add_exp;
                add_exp = 0;
            }
        }
        // Added only after the loop, since updateExp derives delta_exp from EnhanceExp while the
        // level-ups above only change EnhanceLevel.
        Info.EnhanceExp += end_exp;
        isExpUpdate = true;
    }
    /// <summary>強化素材としての経験値を取得。通常の経験値と、強化実行ボーナスを含む</summary>
    public int GetMaterialExp() {
        // Base composition exp plus MaterialBonusRatio percent of the exp already put into this
        // item, with integer division after the multiply. Example: composition 500, ratio 10,
        // EnhanceExp 250 gives 500 + 2500 / 100 = 525.
        return ItemData.enhance.composition_exp
            + SettingsModel.Get().MaterialBonusRatio * Info.EnhanceExp / 100;
    }

    /// <summary>
    /// Both getters refresh the cache first, so once isExpUpdate is set their values follow the
    /// latest EnhanceLevel and EnhanceExp.
    /// </summary>
    public int GetNextExp() {
        updateExp();
        return next_exp;
    }

    public int GetDeltaExp() {
        updateExp();
        return delta_exp;
    }

    /// <summary>
    /// Below max level, the row for the current level gives the span to the next level and the
    /// cumulative total at this level, so delta is progress within the level. Example: row total
    /// 200, next 150 and EnhanceExp 260 give delta 60 of 150.
    /// </summary>
    private void updateExp() {
        if (isExpUpdate) {
            var expLevelData = (EnhanceLevelData)null;
            if (!IsMaxLv()) {
                expLevelData = DatabaseAsset.GetInstance().GetEnhanceLevelData(ItemData.rarity, Info.EnhanceLevel); 
                if (null != expLevelData) {
                    next_exp = expLevelData.next;
                    delta_exp = Info.EnhanceExp - expLevelData.total;
                }
            } else {
                // At max level the previous level's row is used and delta is set to its span, so
                // the gauge shows full.
                expLevelData = DatabaseAsset.GetInstance().GetEnhanceLevelData(ItemData.rarity, (Info.EnhanceLevel - 1));
                if (null != expLevelData) {
                    next_exp = expLevelData.next;
                    delta_exp = (expLevelData.next);
                }
            }
            // With no table row both values become EnhanceExp, so their ratio is one whenever
            // EnhanceExp is non-zero.
            if (null == expLevelData) {
                next_exp = Info.EnhanceExp;
                delta_exp = Info.EnhanceExp;
            }
            isExpUpdate = false;
        }
    }
    // 本装備が最大レベルかどうか
    public bool IsMaxLv() {
        // Uses <=, so a level above the table's max_lv also counts as max.
        return ItemData.enhance.max_lv <= Info.EnhanceLevel;
    }
    public bool IsPacked() {
        // A CharacterId of 0 marks an item not bound to any character; several equip checks below
        // return early on it.
        return Info.CharacterId == 0;
    }
    // ゲージ表示するときに captered されたような状態であるので、LV1とする
    public int LevelForGauge {
        get {
            // Matches updateExp, which reads the previous level's row at max level; Max keeps the
            // result at least 1, e.g. level 10 at max shows 9 and level 1 at max shows 1.
            return (IsMaxLv()) ? UnityEngine.Mathf.Max(1, Info.EnhanceLevel - 1) : Info.EnhanceLevel;
        }
    }
    /// <summary>
    /// Applies the same shift to a prefix slot: level 0 shows as 1, a level below the prefix's
    /// maxLevel shows unchanged, and a level at or above it shows one lower but not below 1,
    /// matching the lower row that updatePrefixExp reads.
    /// </summary>
    public int PrefixLevelForGauge(int slot)
    {
        var level = Info.GetPrefixLevel(slot);
        if (level == 0)
        {
            return 1;   // 未強化ならレベルは1のまま
        }
        return (level < GetSlotPrefixData(slot).maxLevel) ? level : UnityEngine.Mathf.Max(1, (level - 1));
    }
    // 何か装備してるかどうか
    public bool IsEquipped() {
        // An item with Id 0 is never reported as equipped, even when temporaryEquipPosition is
        // set.
        if (Info.Id == 0) { return false; }
        // True if any character in the list equips it; an empty list gives false.
        return UserInfoModel.Get().CharacterList.Any(
            t => IsEquipped( t )
        );
    }
    public bool IsEquipped(CharacterInfo charaInfo) {
        // A non-zero temporaryEquipPosition replaces the character check for every character:
        // positive counts as equipped and negative as not equipped.
        if (temporaryEquipPosition != 0) { return (0 < temporaryEquipPosition); }  // 最適化用の仮データ
        return charaInfo.IsEquipedItem(Info.Id);
    }
    /// <summary>
    /// Null when no character equips the item; otherwise tells the selected character, matched by
    /// Id, apart from any other.
    /// </summary>
    public Item.EquippedType? GetEquippedType() {
        var equipChara = FindEquippedCharacter();
        if (null == equipChara) { return null; }
        return ( UserInfoModel.Get().SelectedCharacterId == equipChara.Id )
            ? (Item.EquippedType?)Item.EquippedType.SelectedCharacter
            : (Item.EquippedType?)Item.EquippedType.OtherCharacter
            ;
    }

    // 何かに装備してたらそのキャラ返す
    public CharacterInfo FindEquippedCharacter() {
        // Unlike IsEquipped(), this tests CharacterId rather than Id, and returns the first
        // matching character in list order.
        if (IsPacked()) { return null; }
        var characterList = UserInfoModel.Get().CharacterList;
        if (null != characterList) {
            foreach (var chara in characterList) {
                if ( IsEquipped(chara) ) {
                    return chara;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Scratch scorer: the caller sets the job and a point per category, and GetPoint returns the
    /// point for the job's category, or 0 for any other category.
    /// </summary>
    private class JobCategorySortHelper {
        public JOB_CATEGORY JobCategory { get; set; }
        public JOB SetJob {
            set {
                // Integer division by 100 groups job values by hundreds, e.g. a value of 203 gives
                // category value 2.
                JobCategory = (JOB_CATEGORY)( ((int)value) / 100 );
            }
        }
        public int WarriorPoint { get; set; }
        public int FighterPoint { get; set; }
        public int MagicianPoint { get; set; }

        public void Clear() {
            WarriorPoint = FighterPoint = MagicianPoint = 0;
        }

        public int GetPoint() {
            switch( JobCategory ) {
            case JOB_CATEGORY.WARRIOR_CATEGORY: return WarriorPoint;
            case JOB_CATEGORY.FIGHTER_CATEGORY: return FighterPoint;
            case JOB_CATEGORY.MAGICIAN_CATEGORY: return MagicianPoint;
            }
            return 0;
        }
    }

    /// <summary>
    /// Scratch scorer for equip positions; each body part's base position and its _1 to _3 variants
    /// share one point.
    /// </summary>
    private class PositionCategorySortHelper {
        public EQUIPPED_POSITION Position { get;set; }
        public int WeaponRightPoint { get; set; }
        public int WeaponLeftPoint { get; set; }
        public int HeadPoint { get; set; }
        public int BodyPoint { get; set; }
        public int LegPoint { get; set; }
        public void Clear() {
            WeaponRightPoint = WeaponLeftPoint = HeadPoint = BodyPoint = LegPoint = 0;
        }
        public int GetPoint() {
            switch( Position ) {
            case EQUIPPED_POSITION.WEAPON_RIGHT:
            case EQUIPPED_POSITION.WEAPON_RIGHT_1:
            case EQUIPPED_POSITION.WEAPON_RIGHT_2:
            case EQUIPPED_POSITION.WEAPON_RIGHT_3:
                return WeaponRightPoint;
            case EQUIPPED_POSITION.WEAPON_LEFT:
            case EQUIPPED_POSITION.WEAPON_LEFT_1:
            case EQUIPPED_POSITION.WEAPON_LEFT_2:
            case EQUIPPED_POSITION.WEAPON_LEFT_3:
                return WeaponLeftPoint;
            case EQUIPPED_POSITION.HEAD:
            case EQUIPPED_POSITION.HEAD_1:
            case EQUIPPED_POSITION.HEAD_2:
            case EQUIPPED_POSITION.HEAD_3:
                return HeadPoint;
            case EQUIPPED_POSITION.BODY:
            case EQUIPPED_POSITION.BODY_1:
            case EQUIPPED_POSITION.BODY_2:
            case EQUIPPED_POSITION.BODY_3:
                return BodyPoint;
            case EQUIPPED_POSITION.LEG:
            case EQUIPPED_POSITION.LEG_1:
            case EQUIPPED_POSITION.LEG_2:
            case EQUIPPED_POSITION.LEG_3:
                return LegPoint;
            }
            // Positions outside the listed groups score 0.
            return 0;
        }
    }

    /// <summary>
    /// Static instances shared by every PossessionItemInfo; each caller sets all the fields it
    /// relies on before GetPoint, and the values it leaves behind stay in place for the next
    /// caller.
    /// </summary>
    private static JobCategorySortHelper SortJobCategoryHelper = new JobCategorySortHelper();
    private static PositionCategorySortHelper SortPositionCategoryHelper = new PositionCategorySortHelper();

    /// <summary>
    /// Static accumulator reused by the scoring methods; each resets it before use, so results hold
    /// only while calls do not overlap across threads.
    /// </summary>
    private static int SortPoint { get; set; }
    
    // 接頭辞の有効数
    public int ValidPrefixCount
    {
        get
        {
            // Counts non-zero prefix ids across all six slots; gives the same result as
            // GetUsedSlotCount(-1).
            SortPoint = 0;
            if (0 != Info.PrefixSlot1) { ++SortPoint; }
            if (0 != Info.PrefixSlot2) { ++SortPoint; }
            if (0 != Info.PrefixSlot3) { ++SortPoint; }
            if (0 != Info.Category2PrefixSlot1) { ++SortPoint; }
            if (0 != Info.Category2PrefixSlot2) { ++SortPoint; }
            if (0 != Info.Category2PrefixSlot3) { ++SortPoint; }
            return SortPoint;
        }
    }
    // 接頭辞の空数
    public int EmptyPrefixSlotCount
    {
        get
        {
            // Total capacity of both categories minus the filled slots.
            return (GetAllPrefixSlotCount() - ValidPrefixCount);
        }
    }


    /// <summary>
    /// Counts target's filled slots whose prefix id also appears anywhere on this item; an id the
    /// target holds twice counts twice. Example: target ids 5, 5 and 7 against this item holding 5
    /// give 2.
    /// </summary>
    public int SortSamePrefixPoint(PossessionItemInfo target) {
        SortPoint = 0;
        if( 0 != target.Info.PrefixSlot1 ) {
            SortPoint += SortSamePrefixPoint(target.Info.PrefixSlot1);
        }
        if (0 != target.Info.PrefixSlot2) {
            SortPoint += SortSamePrefixPoint(target.Info.PrefixSlot2);
        }
        if (0 != target.Info.PrefixSlot3) {
            SortPoint += SortSamePrefixPoint(target.Info.PrefixSlot3);
        }

        if (0 != target.Info.Category2PrefixSlot1) {
            SortPoint += SortSamePrefixPoint(target.Info.Category2PrefixSlot1);
        }
        if (0 != target.Info.Category2PrefixSlot2) {
            SortPoint += SortSamePrefixPoint(target.Info.Category2PrefixSlot2);
        }
        if (0 != target.Info.Category2PrefixSlot3) {
            SortPoint += SortSamePrefixPoint(target.Info.Category2PrefixSlot3);
        }
        return SortPoint;
    }
    /// <summary>
    /// Returns 1 on the first slot of this item holding prefix_id; the 0 checks keep an empty slot
    /// from matching.
    /// </summary>
    private int SortSamePrefixPoint(int prefix_id) {
        if (0 != Info.PrefixSlot1 && Info.PrefixSlot1 == prefix_id) { return 1; }
        if (0 != Info.PrefixSlot2 && Info.PrefixSlot2 == prefix_id) { return 1; }
        if (0 != Info.PrefixSlot3 && Info.PrefixSlot3 == prefix_id) { return 1; }
        if (0 != Info.Category2PrefixSlot1 && Info.Category2PrefixSlot1 == prefix_id) { return 1; }
        if (0 != Info.Category2PrefixSlot2 && Info.Category2PrefixSlot2 == prefix_id) { return 1; }
        if (0 != Info.Category2PrefixSlot3 && Info.Category2PrefixSlot3 == prefix_id) { return 1; }
        return 0;
    }

    /// <summary>
    /// Sums the rarity value of each filled slot's prefix, using the one-argument GetParam, which
    /// takes no slot level.
    /// </summary>
    public int SortPrefixRarityPoint() {
        SortPoint = 0;
        if( null != Prefix1Data) {
            SortPoint += (int)PrefixTableHelper.GetParam(Prefix1Data).rarity;
        }
        if (null != Prefix2Data) {
            SortPoint += (int)PrefixTableHelper.GetParam(Prefix2Data).rarity;
        }
        if (null != Prefix3Data) {
            SortPoint += (int)PrefixTableHelper.GetParam(Prefix3Data).rarity;
        }
        if (null != C2Prefix1Data) {
            SortPoint += (int)PrefixTableHelper.GetParam(C2Prefix1Data).rarity;
        }
        if (null != C2Prefix2Data) {
            SortPoint += (int)PrefixTableHelper.GetParam(C2Prefix2Data).rarity;
        }
        if (null != C2Prefix3Data) {
            SortPoint += (int)PrefixTableHelper.GetParam(C2Prefix3Data).rarity;
        }
        return SortPoint;
    }
    public int SortParamTotalPoint() {
        // Plain sum of physical and magical attack and defense.
        return param.atk + param.matk + param.def + param.mdef;
    }
    /// <summary>
    /// Weapons score attack plus hit, guards score defense plus avoid, and any other display type
    /// scores 0.
    /// </summary>
    public int SortParamTotalPointForRecommend() {
        if (ItemData.disp_type == DISP_PARAM_TYPE.WEAPON) {
            return param.atk + param.matk + param.hit;
        }
        if (ItemData.disp_type == DISP_PARAM_TYPE.GUARD) {
            return param.def + param.mdef + param.avoid;
        }
        return 0;
    }
    /// <summary>
    /// Visibility weighs 2 and a weapon display type weighs 1, giving a 0 to 3 ranking: visible
    /// weapon 3, other visible item 2, hidden weapon 1, hidden other 0. The three methods below
    /// apply the same weights to guards and to hidden items.
    /// </summary>
    public int SortVisibleWeaponPoint() {
        SortPoint = 0;
        if( ItemData.is_visible ) {
            SortPoint += 2;
        }
        if (ItemData.disp_type == DISP_PARAM_TYPE.WEAPON) {
            SortPoint ++;
        }
        return SortPoint;
    }
    public int SortVisibleGuardPoint() {
        SortPoint = 0;
        if (ItemData.is_visible) {
            SortPoint += 2;
        }
        if (ItemData.disp_type == DISP_PARAM_TYPE.GUARD) {
            SortPoint ++;
        }
        return SortPoint;
    }
    public int SortInvisibleWeaponPoint() {
        SortPoint = 0;
        if (!ItemData.is_visible) {
            SortPoint += 2;
        }
        if (ItemData.disp_type == DISP_PARAM_TYPE.WEAPON) {
            SortPoint ++;
        }
        return SortPoint;
    }
    public int SortInvisibleGuardPoint() {
        SortPoint = 0;
        if (!ItemData.is_visible) {
            SortPoint += 2;
        }
        if (ItemData.disp_type == DISP_PARAM_TYPE.GUARD) {
            SortPoint ++;
        }
        return SortPoint;
    }

    /// <summary>
    /// 1 for an item equipped to any character, 0 for packed or unequipped items.
    /// </summary>
    public int SortEquippedPoint() {
        if (IsPacked()) { return 0; }
        return (IsEquipped()) ? 1 : 0;
    }
    /// <summary>
    /// Scores 1 only for items that are equipped somewhere and also equipped to charaInfo.
    /// </summary>
    public int SortEquippedToSelfCharacterPoint( CharacterInfo charaInfo ) {
        if (IsPacked()) { return 0; }
        if( !IsEquipped()) {    // どっちかに装備されてればポイントを追加するというロジック
            return 0;
        }
        return (IsEquipped(charaInfo)) ? 1 : 0;
    }
    /// <summary>
    /// Scores 1 for items equipped somewhere but not to charaInfo; with a positive
    /// temporaryEquipPosition this is always 0, because IsEquipped(charaInfo) is then true for
    /// every character.
    /// </summary>
    public int SortEquippedToOtherCharacterPoint(CharacterInfo charaInfo) {
        if (IsPacked()) { return 0; }
        if (!IsEquipped()) {    // どっちかに装備されてればポイントを追加するというロジック
            return 0;
        }
        return (IsEquipped(charaInfo)) ? 0 : 1;
    }
        
    /// <summary>
    /// Uses the first equipping character in list order. The selected slot scores int.MaxValue - 1
    /// and any other slot int.MaxValue - (Slot + 100), so the selected character ranks highest,
    /// then lower slot numbers; unequipped items score 0. Example: slot 2 gives int.MaxValue - 102.
    /// </summary>
    public int SortEquippedToCharacterPoint( int selected_chara_slot_num ) {
        if (IsPacked()) { return 0; }
        var charaList = UserInfoModel.Get().CharacterList;
        if (null != charaList) {
            foreach( var c in charaList ) {
                if( IsEquipped(c) ) {
                    var p = (selected_chara_slot_num == c.Slot) ? 1 : c.Slot + 100;
                    return int.MaxValue - p;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 1 when masterItemID is among ids, else 0; compares master codes, not the item's own Id.
    /// </summary>
    public int SortSpecifiedItem( List<int> ids ) {
        if( ids.Exists((obj)=>{return (obj == masterItemID);}) ) { return 1; }
        return 0;
    }
    public int SortSpecifiedItem(int id ) {
        if (masterItemID == id) { return 1; }
        return 0;
    }

    /// <summary>
    /// Scores by the category of optimalJob, rotating 3, 2 and 1 so the named category ranks first;
    /// items with no optimalJob, or with a category outside the three, score 0. The Fighter and
    /// Magician versions rotate the same values.
    /// </summary>
    public int SortCategoryWarrior() {
        SortPoint = 0;
        if( null != ItemData.optimalJob) {
            SortJobCategoryHelper.SetJob = ItemData.optimalJob.Value;
            SortJobCategoryHelper.WarriorPoint = 3;
            SortJobCategoryHelper.FighterPoint = 2;
            SortJobCategoryHelper.MagicianPoint = 1;
            SortPoint = SortJobCategoryHelper.GetPoint();
        }
        return SortPoint;
    }
    public int SortCategoryFighter() {
        SortPoint = 0;
        if( null != ItemData.optimalJob) {
            SortJobCategoryHelper.SetJob = ItemData.optimalJob.Value;
            SortJobCategoryHelper.WarriorPoint = 1;
            SortJobCategoryHelper.FighterPoint = 3;
            SortJobCategoryHelper.MagicianPoint = 2;
            SortPoint = SortJobCategoryHelper.GetPoint();
        }
        return SortPoint;
    }
    public int SortCategoryMagician() {
        SortPoint = 0;
        if (null != ItemData.optimalJob) {
            SortJobCategoryHelper.SetJob = ItemData.optimalJob.Value;
            SortJobCategoryHelper.WarriorPoint = 2;
            SortJobCategoryHelper.FighterPoint = 1;
            SortJobCategoryHelper.MagicianPoint = 3;
            SortPoint = SortJobCategoryHelper.GetPoint();
        }
        return SortPoint;
    }
    /// <summary>
    /// Scores the five position groups 5 down to 1, starting at the named group and continuing
    /// through the cycle right weapon, left weapon, head, body, leg; each version below starts at
    /// its own group. Every point field is set before GetPoint, so no Clear is needed.
    /// </summary>
    public int SortCategoryWeaponRight() {
        SortPoint = 0;
        if( null != ItemData.equip_position ) {
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.WeaponRightPoint = 5;
            SortPositionCategoryHelper.WeaponLeftPoint = 4;
            SortPositionCategoryHelper.HeadPoint = 3;
            SortPositionCategoryHelper.BodyPoint = 2;
            SortPositionCategoryHelper.LegPoint = 1;
            SortPoint = SortPositionCategoryHelper.GetPoint();
        }
        return SortPoint;
    }
    public int SortCategoryWeaponLeft() {
        SortPoint = 0;
        if( null != ItemData.equip_position ) {
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.WeaponRightPoint = 1;
            SortPositionCategoryHelper.WeaponLeftPoint = 5;
            SortPositionCategoryHelper.HeadPoint = 4;
            SortPositionCategoryHelper.BodyPoint = 3;
            SortPositionCategoryHelper.LegPoint = 2;
            SortPoint = SortPositionCategoryHelper.GetPoint();
        }
        return SortPoint;
    }
    public int SortCategoryHead() {
        SortPoint = 0;
        if( null != ItemData.equip_position ) {
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.WeaponRightPoint = 2;
            SortPositionCategoryHelper.WeaponLeftPoint = 1;
            SortPositionCategoryHelper.HeadPoint = 5;
            SortPositionCategoryHelper.BodyPoint = 4;
            SortPositionCategoryHelper.LegPoint = 3;
            SortPoint = SortPositionCategoryHelper.GetPoint();
        }
        return SortPoint;
    }
    public int SortCategoryBody() {
        SortPoint = 0;
        if (null != ItemData.equip_position) {
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.WeaponRightPoint = 3;
            SortPositionCategoryHelper.WeaponLeftPoint = 2;
            SortPositionCategoryHelper.HeadPoint = 1;
            SortPositionCategoryHelper.BodyPoint = 5;
            SortPositionCategoryHelper.LegPoint = 4;
            SortPoint = SortPositionCategoryHelper.GetPoint();
        }
        return SortPoint;
    }
    public int SortCategoryLeg() {
        SortPoint = 0;
        if (null != ItemData.equip_position) {
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.WeaponRightPoint = 4;
            SortPositionCategoryHelper.WeaponLeftPoint = 3;
            SortPositionCategoryHelper.HeadPoint = 2;
            SortPositionCategoryHelper.BodyPoint = 1;
            SortPositionCategoryHelper.LegPoint = 5;
            SortPoint = SortPositionCategoryHelper.GetPoint();
        }
        return SortPoint;
    }

    /// <summary>
    /// Clear zeroes the points left by an earlier scoring call, so only the right weapon group can
    /// return 1; items with no equip_position give false. The four checks below work the same way
    /// for their own groups.
    /// </summary>
    public bool IsWeaponRight() {
        if( null != ItemData.equip_position ) {
            SortPositionCategoryHelper.Clear();
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.WeaponRightPoint = 1;
            return 1 == SortPositionCategoryHelper.GetPoint();
        }
        return false;
    }
    public bool IsWeaponLeft() {
        if( null != ItemData.equip_position ) {
            SortPositionCategoryHelper.Clear();
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.WeaponLeftPoint = 1;
            return 1 == SortPositionCategoryHelper.GetPoint();
        }
        return false;
    }
    public bool IsHead() {
        if( null != ItemData.equip_position ) {
            SortPositionCategoryHelper.Clear();
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.HeadPoint = 1;
            return 1 == SortPositionCategoryHelper.GetPoint();
        }
        return false;
    }
    public bool IsBody() {
        if (null != ItemData.equip_position) {
            SortPositionCategoryHelper.Clear();
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.BodyPoint = 1;
            return 1 == SortPositionCategoryHelper.GetPoint();
        }
        return false;
    }
    public bool IsLeg() {
        if (null != ItemData.equip_position) {
            SortPositionCategoryHelper.Clear();
            SortPositionCategoryHelper.Position = ItemData.equip_position.Value;
            SortPositionCategoryHelper.LegPoint = 1;
            return 1 == SortPositionCategoryHelper.GetPoint();
        }
        return false;
    }

    /// <summary>
    /// same_prefix_cnt maps a prefix id to a count; returns true as soon as a filled slot below its
    /// prefix's maxLevel has an id whose count is above 1. A null map gives false, as do items
    /// whose filled slots are all at maxLevel.
    /// </summary>
    public bool IsCanPrefixBuildup(Dictionary<int, int> same_prefix_cnt) {
        if( null == same_prefix_cnt) { return false; }
        for (int slot = 0; slot < PrefixSlotMax; slot++) {
            var prefix = GetSlotPrefixData(slot);
            if (null == prefix) { continue; }   // 未装備
            if (Info.GetPrefixLevel(slot) >= prefix.maxLevel) { continue; }   // 強化済み
            int cnt = 0;
            if( same_prefix_cnt.TryGetValue(prefix.id, out cnt)) {
                if( 1 < cnt) {
                    return true;
                }
            }
        }
        return false;
    }

    public PossessionItemInfo() {
        _param = new ArmorParam();
        // Both arrays are sized to the six prefix slots before Info is set, because
        // updatePrefixExp indexes them by slot.
        prefix_next_exp = new int[6];
        prefix_delta_exp = new int[6];
        Info = new ItemInfo();
    }
    public PossessionItemInfo(ItemInfo info) {
        _param = new ArmorParam();
        prefix_next_exp = new int[6];
        prefix_delta_exp = new int[6];
        Info = info;
    }

    /// <summary>
    /// Left alone by Info, UpdateItemInfo and Copy, so a value set here persists until it is set
    /// back to 0.
    /// </summary>
    public int temporaryEquipPosition;   //三角最適化用。一時的に一部の装備情報を書き換えないといけないので、書き換えて、最後は復帰させる

    public void UpdateItemInfo(ItemInfo info) {
        item_data = null;
        Info = info;
        isParamUpdate = true;
        isExpUpdate = true;
        isPrefixExpUpdate = true;
        // Like the Info setter, this also drops the display order and the second-category prefix
        // caches.
        _prefixSlotDisplayOrder = null;
        prefix1_data = null;
        prefix2_data = null;
        prefix3_data = null;
        c2_prefix1_data = null;
        c2_prefix2_data = null;
        c2_prefix3_data = null;
    }

    /// <summary>
    /// 同じ装備カテゴリかどうか
    /// </summary>
    public bool IsBuildupBonus(PossessionItemInfo base_item) {
        // Compares equip_category of the two master items; a null base_item gives false.
        return ( null != base_item
            && ( (base_item.ItemData.equip_category == ItemData.equip_category) )
            );
    }

    /// <summary>
    /// 未装備か、指定キャラクターに装備されているものだけに絞り込む
    /// </summary>
    public static IEnumerable<PossessionItemInfo> GetFilterEquippedQuery(CharacterInfo charaInfo, IEnumerable<PossessionItemInfo> query) {
        // Where is deferred, so equip state is read when the result is enumerated, not when this
        // is called; unequipped items and items equipped to charaInfo pass.
        return query.Where(s => !s.IsEquipped() || s.IsEquipped(charaInfo));
    }

    #region 接頭辞
    /// <summary>
    /// Slots 0 to 2 are category 1 and 3 to 5 category 2, matching GetSlotPrefixData and
    /// GetSlotCategory.
    /// </summary>
    public const int PrefixSlotMax = 6;
    public List<int> PrefixSlotDisplayOrder
    {
        get
        {
            // Lists category 2 slots first, from 3 for category2_slot_num slots, then category 1
            // slots from 0 for PrefixSlotCount. Example: 2 category 2 slots and 3 category 1 slots
            // give [3, 4, 0, 1, 2]. The list stays cached until Info changes, and the cached
            // object itself is returned.
            if (null == _prefixSlotDisplayOrder)
            {
                _prefixSlotDisplayOrder = new List<int>();
                for (work_i = 3; work_i < (3 + ItemData.prefix.category2_slot_num); work_i++)
                {
                    _prefixSlotDisplayOrder.Add(work_i);
                }
                for (work_i = 0; work_i < Info.PrefixSlotCount; work_i++)
                {
                    _prefixSlotDisplayOrder.Add(work_i);
                }
            }
            return _prefixSlotDisplayOrder;
        }
    }
    List<int> _prefixSlotDisplayOrder;

    #region 接頭辞データ
    public PrefixData Prefix1Data
    {
        get
        {
            // Looks up the prefix only when the slot's id is non-zero; a 0 id or a failed lookup
            // leaves the cache null, so the lookup is tried again on each read. The other five
            // slot getters follow the same pattern.
            if (null == prefix1_data)
            {
                if (0 != Info.PrefixSlot1)
                {
                    prefix1_data = PrefixTableHelper.GetPrefixInfo(Info.PrefixSlot1);
                }
            }
            return prefix1_data;
        }
    }
    PrefixData prefix1_data;
    public PrefixData Prefix2Data
    {
        get
        {
            if (null == prefix2_data)
            {
                if (0 != Info.PrefixSlot2)
                {
                    prefix2_data = PrefixTableHelper.GetPrefixInfo(Info.PrefixSlot2);
                }
            }
            return prefix2_data;
        }
    }
    PrefixData prefix2_data;
    public PrefixData Prefix3Data
    {
        get
        {
            if (null == prefix3_data)
            {
                if (0 != Info.PrefixSlot3)
                {
                    prefix3_data = PrefixTableHelper.GetPrefixInfo(Info.PrefixSlot3);
                }
            }
            return prefix3_data;
        }
    }
    PrefixData prefix3_data;

    public PrefixData C2Prefix1Data
    {
        get
        {
            if (null == c2_prefix1_data)
            {
                if (0 != Info.Category2PrefixSlot1)
                {
                    c2_prefix1_data = PrefixTableHelper.GetPrefixInfo(Info.Category2PrefixSlot1);
                }
            }
            return c2_prefix1_data;
        }
    }
    PrefixData c2_prefix1_data;
    public PrefixData C2Prefix2Data
    {
        get
        {
            if (null == c2_prefix2_data)
            {
                if (0 != Info.Category2PrefixSlot2)
                {
                    c2_prefix2_data = PrefixTableHelper.GetPrefixInfo(Info.Category2PrefixSlot2);
                }
            }
            return c2_prefix2_data;
        }
    }
    PrefixData c2_prefix2_data;
    public PrefixData C2Prefix3Data
    {
        get
        {
            if (null == c2_prefix3_data)
            {
                if (0 != Info.Category2PrefixSlot3)
                {
                    c2_prefix3_data = PrefixTableHelper.GetPrefixInfo(Info.Category2PrefixSlot3);
                }
            }
            return c2_prefix3_data;
        }
    }
    PrefixData c2_prefix3_data;
    #endregion 接頭辞データ

    /// <summary>
    /// 指定したスロット位置に接頭辞が装備されているか？
    /// </summary>
    /// <param name="slot">スロット位置</param>
    /// <returns></returns>
    public bool IsEnablePrefixSlot(int slot)
    {
        // Checks that slot is one of this item's available slots in PrefixSlotDisplayOrder, not
        // whether a prefix fills it.
        return PrefixSlotDisplayOrder.Exists((int obj) => { return slot == obj; });
    }
    /// <summary>
    /// 接頭辞スロットが一つでも有効なスロットか？
    /// </summary>
    public bool IsOneEnablePrefix()
    {
        // max is read first, which builds the display order before the loop, so building it cannot
        // reuse work_i mid-loop.
        int max = PrefixSlotDisplayOrder.Count;
        for (work_i = 0; work_i < max; ++work_i)
        {
            if (0 != Info.GetPrefix(PrefixSlotDisplayOrder[work_i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 指定したスロットが空きスロットか？
    /// </summary>
    public bool IsEmptyCategorySlot(int slot)
    {
        // A slot outside 0 to 5 gets category 0, whose capacity and used count are both 0, so it
        // is never reported empty.
        var category = GetSlotCategory(slot);
        return  (0 < (GetCategorySlotCount(category) - GetUsedSlotCount(category)));
    }
    /// <summary>
    /// 接頭辞が装着できる最大スロット数を取得
    /// </summary>
    /// <returns>接頭辞が装着できる最大スロット数</returns> 
    public int GetAllPrefixSlotCount()
    {
        // Category 1 capacity comes from the owned item's Info, category 2 capacity from master
        // data.
        return (Info.PrefixSlotCount + ItemData.prefix.category2_slot_num);
    }
    private int GetCategorySlotCount(int category)
    {
        switch (category)
        {
            case 1: return Info.PrefixSlotCount;
            case 2: return ItemData.prefix.category2_slot_num;
        }
        return 0;
    }
    /// <summary>
    /// 接頭辞の空きスロットがあるかどうか？
    /// </summary>
    /// <returns></returns>
    public bool IsEmptyPrefixSlot()
    {
        // -1 counts used slots in both categories.
        return GetUsedSlotCount(-1) < GetAllPrefixSlotCount();
    }
    /// <summary>
    /// 使用している接頭辞スロット数を取得
    /// </summary>
    /// <param name="category">特定のカテゴリ。-1で全カテゴリ</param>
    /// <returns>使用している接頭辞スロット数</returns> 
    public int GetUsedSlotCount(int category)
    {
        work_i = 0;
        // Any negative category counts both groups, 1 or 2 counts only its three slots, and any
        // other value returns 0.
        if (0 > category || 1 == category)
        {
            if (0 != Info.PrefixSlot1) { ++work_i; }
            if (0 != Info.PrefixSlot2) { ++work_i; }
            if (0 != Info.PrefixSlot3) { ++work_i; }
        }
        if (0 > category || 2 == category)
        {
            if (0 != Info.Category2PrefixSlot1) { ++work_i; }
            if (0 != Info.Category2PrefixSlot2) { ++work_i; }
            if (0 != Info.Category2PrefixSlot3) { ++work_i; }
        }
        return work_i;
    }

    /// <summary>
    /// 指定したスロットに接頭辞データが設定されているかどうか？
    /// </summary>
    /// <param name="slot"></param>
    /// <returns></returns>
    public PrefixData GetSlotPrefixData(int slot)
    {
        // Maps a slot index to its cached getter; indices outside 0 to 5 return null.
        switch (slot)
        {
            case 0: return Prefix1Data;
            case 1: return Prefix2Data;
            case 2: return Prefix3Data;
            case 3: return C2Prefix1Data;
            case 4: return C2Prefix2Data;
            case 5: return C2Prefix3Data;
        }
        return null;
    }

    public int GetSlotCategory(int slot)
    {
        switch (slot)
        {
            case 0:
            case 1:
            case 2:
                return 1;
            case 3:
            case 4:
            case 5:
                return 2;
        }
        return 0;
    }

    /// <summary>
    /// 指定したスロット位置に接頭辞データがあるか？
    /// 指定したスロット位置に何もなければ null を返す
    /// </summary>
    /// <param name="slot">スロット位置</param>
    /// <returns></returns>
    public PrefixParam GetSlotPrefixParam(int slot)
    {
        PrefixData data = GetSlotPrefixData(slot);
        if (null == data)
        {
            return null;
        }
        // Parameters at the slot's current prefix level.
        return PrefixTableHelper.GetParam(data, Info.GetPrefixLevel(slot));
    }
    public bool IsGrantablePrefixSlot(int slot)
    {
        PrefixParam param = GetSlotPrefixParam(slot);
        if (null == param)
        {
            return false;
        }
        // Slots without a prefix are never grantable.
        return param.grantable;
    }
    /// <summary>
    /// 特定の種類の接頭辞が結びついているスロットを探す。
    /// ex)「毒のネックレス」の「毒スロットスロット」を探すときなど
    /// </summary>
    /// <param name="prefix_id">探したいスロットに結びつけている接頭辞 id</param>
    /// <returns>結び付いているスロット位置。結び付いてなければ -1</returns>
    public int FindPrefixSlot(int prefix_id)
    {
        // Searches in display order, so category 2 slots are checked before category 1, and
        // returns the slot index rather than the position in the list.
        int max = PrefixSlotDisplayOrder.Count;
        for (work_i = 0; work_i < max; ++work_i)
        {
            if (Info.GetPrefix(PrefixSlotDisplayOrder[work_i]) == prefix_id)
            {
                return PrefixSlotDisplayOrder[work_i];
            }
        }
        return -1;
    }
    /// <summary>縦ゲージ用の次のレベルまで必要な経験値から獲得経験値を引いた値</summary>
    public int GetPrefixNextExp(int slot)
    {
        updatePrefixExp();
        // slot indexes the six-element arrays directly, so values outside 0 to 5 throw.
        return prefix_next_exp[slot];
    }
    public int GetPrefixDeltaExp(int slot)
    {
        updatePrefixExp();
        return prefix_delta_exp[slot];
    }
    /// <summary>
    /// Per-slot gauge values; a slot with nothing to show holds next int.MaxValue and delta 0, a
    /// near-zero ratio.
    /// </summary>
    int[] prefix_next_exp;
    int[] prefix_delta_exp;
    bool isPrefixExpUpdate;
    private void updatePrefixExp()
    {
        if (isPrefixExpUpdate)
        {
            var expLevelData = (PrefixLevelData)null;
            PrefixParam param = null;

            for (work_i = 0; work_i < prefix_next_exp.Length; ++work_i)
            {
                // Defaults are written first, so skipped slots never keep values from before the
                // reset.
                prefix_next_exp[work_i] = int.MaxValue;
                prefix_delta_exp[work_i] = 0;

                if (0 == Info.GetPrefixLevel(work_i))
                {
                    continue;   // 未装備もlevel=0で表示してるのでGC回避
                }

                PrefixData prefix = GetSlotPrefixData(work_i);
                if (null == prefix) { continue; }

                param = null;
                expLevelData = null;
                // Below maxLevel, or for a prefix whose maxLevel is 1, the current level's row
                // gives span and progress as in updateExp, so a prefix capped at level 1 reads its
                // level 1 row rather than a level 0 row.
                if (Info.GetPrefixLevel(work_i) < prefix.maxLevel || prefix.maxLevel == 1)
                {
                    param = PrefixTableHelper.GetParam(GetSlotPrefixData(work_i), Info.GetPrefixLevel(work_i));
                    expLevelData = PrefixLevelTableHelper.GetPrefixLevelData(param.rarity, Info.GetPrefixLevel(work_i));
                    if (null != expLevelData)
                    {
                        prefix_next_exp[work_i] = expLevelData.next;
                        prefix_delta_exp[work_i] = Info.GetPrefixExp(work_i) - expLevelData.total;
                    }
                }
                else
                {
                    // At or above maxLevel the previous level's row is used and delta is set to
                    // its span, so the gauge shows full; param is also read one level down for its
                    // rarity.
                    param = PrefixTableHelper.GetParam(GetSlotPrefixData(work_i), Info.GetPrefixLevel(work_i) - 1);
                    expLevelData = PrefixLevelTableHelper.GetPrefixLevelData(param.rarity, Info.GetPrefixLevel(work_i) - 1);
                    if (null != expLevelData)
                    {
                        prefix_next_exp[work_i] = expLevelData.next;
                        prefix_delta_exp[work_i] = (expLevelData.next);
                    }
                }
                // A missing row restores the defaults and logs a warning, and the loop moves on to
                // the next slot.
                if (null == expLevelData)
                {
                    prefix_next_exp[work_i] = int.MaxValue;
                    prefix_delta_exp[work_i] = 0;

                    Logger.Warning("PrefixLevelTable : Data : not found : " + ItemData.rarity + " : Lv" + Info.GetPrefixLevel(work_i));
                }
            }
            isPrefixExpUpdate = false;
        }
    }

    /// <summary>
    /// 指定した武器・防具へ引き継げる接頭辞があるかどうか
    /// </summary>
    public bool IsCanGrantOfInPrefix(PossessionItemInfo target)
    {
        // True if any available slot holds a prefix that can pass to target.
        var prefixSlotAll = PrefixSlotDisplayOrder;
        for (int i = 0, end = prefixSlotAll.Count; i < end; ++i)
        {
            if (IsCanGrantOfInPrefixSlot(target, prefixSlotAll[i]))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 指定したスロットの接頭辞を指定した武器・防具へ引き継げるかどうか
    /// </summary>
    public bool IsCanGrantOfInPrefixSlot(PossessionItemInfo target, int slot)
    {
        PrefixData prefix = GetSlotPrefixData(slot);
        if (null == prefix)
        {
            return false;
        } 
        // Uses the parameters at the slot's current level.
        return IsCanGrantOfInPrefixSlot(target, PrefixTableHelper.GetParam(prefix, Info.GetPrefixLevel(slot)));
    }

    /// <summary>
    /// 接頭辞が渡せるか
    /// </summary>
    public bool IsCanGrantOfInPrefixSlot(PossessionItemInfo target, PrefixParam prefix_param)
    {
        // The prefix must be grantable, and a masterSeriesCode of 0 allows any series while any
        // other value must equal target's evolution series. Then every bit of target's
        // prefix_position must be set in enableFlags: flags 0b0110 with position 0b0010 pass,
        // position 0b1000 fails, and a position of 0 always passes.
        if (null == prefix_param) { return false; }
        if (!prefix_param.grantable) { return false; }

        // はじめに、合成シリーズコードのチェックを行う。
        if (0 != prefix_param.masterSeriesCode &&
            prefix_param.masterSeriesCode != target.ItemData.evolution.masterSeriesCode)
        { return false; }

        // 最後に部位チェックを行う。
        return ((prefix_param.enableFlags & target.ItemData.prefix_position) == target.ItemData.prefix_position);
    }
    #endregion 接頭辞

    /// <summary>
    /// 強化で素材に使用可能かどうか
    /// </summary>
    /// <returns></returns>
    public bool IsCanSelectMaterial() {
        // 保護中は無理
        if( IsProtection ) { return false; }
        // 装備中は無理
        if( IsEquipped() ) { return false; }
        // Reached only when the item is unlocked and no character equips it.
        return true;
    }
    /// <summary>
    /// 保護されているかどうか
    /// </summary>
    public bool IsProtection {
        // Reads and writes Info.Locked directly; no cache depends on it, so no reset is needed.
        get { return Info.Locked; }
        set { Info.Locked = value; }
    }

    /// <summary>
    /// 選択中以外のキャラクターに装備されているかどうか
    /// </summary>
    public bool IsEquippedToOtherCharacter() {
        if (IsPacked()) { return false; }
        // False when no character is selected; otherwise true only for an item equipped to some
        // character other than the selected one.
        var chara = UserInfoModel.Get().GetSelectedCharacter();
        return ((null != chara) && (0 != SortEquippedToOtherCharacterPoint(chara)));
    }

    /// <summary>
    /// 必要な素材がある装備だということを表示するかどうか
    /// </summary>
    public static bool EnoughEvolutionMaterial(EquipmentItem item) {
        // Checks the three material indices 0 to 2, and every one must be met.
        for (int i = 0; i < 3; ++i) {
            if( !EnoughEvolutionMaterial(item,i)) { return false; }
        }
        return true;
    }
    public static bool EnoughEvolutionMaterial(EquipmentItem item ,int index) {
        // An index without a valid material counts as met; otherwise the required count must not
        // exceed the owned stack count.
        if ( !item.evolution.ValidMaterialStackItem(index)) { return true; }
        return ( item.evolution.materialStackItemCount[index] <= StackItemModel.Get().GetInfo(item.evolution.materialStackItem[index]).Count );
    }
}
