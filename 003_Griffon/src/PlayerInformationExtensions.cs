/*
 * Computes a player's stat values from a playerinformation record. The inputs are base values,
 * equipment prefix effects, passive skills and equipment item parameters, and the file also builds
 * such a record for the local character from CharacterInfo and the item inventory. Prefix lookups
 * go through a PlayerPrefixCache indexed by equipment position and prefix slot, so that cache must
 * be built from the same equip_item array the record holds. GetItemBattleParameters produces a
 * per-position array that the Visible/Invisible stat methods filter by visibility and sum, capping
 * the summed increase prefixes per stat. The picker methods scan every slot for the best prefix of
 * a group, by rarity and then level.
 */
using Solleren.Griffon.Network;
using GriffonData;
using Griffon.Models;
using System;
using System.Collections.Generic;
using Griffon.mission_protocol;
using UnityEngine;
using Item;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public static class PlayerInformationExtensions
{
    /// <summary>
    /// These caps bound the summed STATUS_ADD prefixes in the equipment stat calculations: attack
    /// and magic attack share 150, defence and magic defence 240, and accuracy and evasion 450.
    /// </summary>
    private const float AttackAddPrefixLimit = 150f;               //攻撃強化上限150

    private const float DefenceAddPrefixLimit = 240f;              //防御強化上限240

    private const float AccuracyAddPrefixLimit = 450f;             //命中強化上限450

    private const float EvasionAddPrefixLimit = 450f;              //回避強化上限450

    /// <summary>The player's idle and move actions (as a player without a record gets them).</summary>
    public const uint IDLE_ACTION_ID = 0;
    public const uint MOVE_ACTION_ID = 10;

    /// <summary>The skill-list slots of the four skills a player sets (PLAYER_SKILL_SLOT.SKILL_SLOT1 to 4).</summary>
    public static class SkillArryNo
    {
        public const uint SKILL01 = (uint)PLAYER_SKILL_SLOT.SKILL_SLOT1;
        public const uint SKILL02 = (uint)PLAYER_SKILL_SLOT.SKILL_SLOT2;
        public const uint SKILL03 = (uint)PLAYER_SKILL_SLOT.SKILL_SLOT3;
        public const uint SKILL04 = (uint)PLAYER_SKILL_SLOT.SKILL_SLOT4;
    }

    /// <summary>
    /// PassiveSkillParamクラスからTriggerTable.Functions.Numを取得する処理を注入するためのデリゲート
    /// 具体的には課金要素を取得するための処理
    /// </summary>
    public static Func<ConditionAction, float> GetSkillRiseFunction { get; set; }

    /// <summary>
    /// playerinfoからステータス値を計算して返します
    /// </summary>
    /// <param name="playerinfo"></param>
    /// <param name="status"></param>
    /// <param name="info"></param>
    /// <returns></returns>
    public static StatusParameter CalculateStatus(this playerinformation playerinfo, STATUS status, LevelParamInfo info, PlayerPrefixCache prefixCache)
    {
        short baseValue = 0;
        // Only the seven listed stats take a base from the level table. Any other status keeps 0,
        // so the result then holds just the increase prefixes and passive skills, because a
        // conversion applied to 0 adds 0.
        switch (status)
        {
            case STATUS.STRENGTH:
                baseValue = info.strength;
                break;
            case STATUS.M_ATTACK:
                baseValue = info.magicAttack;
                break;
            case STATUS.VITALITY:
                baseValue = info.vitality;
                break;
            case STATUS.M_DEFENCE:
                baseValue = info.magicDefense;
                break;
            case STATUS.DEXTERITY:
                baseValue = info.dexterity;
                break;
            case STATUS.AGILITY:
                baseValue = info.agility;
                break;
            case STATUS.INTELLIGENCE:
                baseValue = info.intelligence;
                break;
            default:
                break;
        }

        // Delegates to the int overload with the looked-up value widened to int.
        return playerinfo.CalculateStatus(status, (int)baseValue, prefixCache);
    }

    /// <summary>
    /// baseParam is the given base. addParam is base × summed conversion percent / 100, plus the
    /// capped increase-prefix sum, plus the passive sum. For example, base 120 with conversion
    /// prefixes totalling 25 adds 30 before the other terms.
    /// </summary>
    public static StatusParameter CalculateStatus(this playerinformation playerinfo, STATUS status, int baseValue, PlayerPrefixCache prefixCache)
    {
        StatusParameter param = new StatusParameter();
        param.baseParam = baseValue;
        //プレフィクスの「強化」の加算値
        param.addParam += (float)baseValue * playerinfo.GetAllPrefixValue(PREFIX_GROUP.PARAMETER_CONVERSION_RATE, (int)status, null, prefixCache) * 0.01f;
        //プレフィクスの「増加」の加算値
        var prefixAddLimit = status == STATUS.MAX_HP ? 1800f : 180f;     //HPは特殊で、増加上限が他より大きい
        // Only the summed increase prefixes are capped, and only from above. Increase totals of
        // 200 give 180 for a normal stat but stay 200 for MAX_HP, whose cap is 1800. Conversion
        // and passive values are never capped.
        param.addParam += Mathf.Min(prefixAddLimit, playerinfo.GetAllPrefixValue(PREFIX_GROUP.STATUS_ADD, (int)status, null, prefixCache));

        //パッシブスキルの加算値
        param.addParam += playerinfo.GetPassiveSkillValue(PREFIX_GROUP.STATUS_ADD, (int)status);
        return param;
    }

    /// <summary>
    /// 戦闘力を取得します
    /// </summary>
    /// <param name="playerinfo"></param>
    /// <returns></returns>
    public static uint GetBattlePoint(this playerinformation playerinfo)
    {
        // 戦闘力は、下位ビットから[戦闘力][戦闘レベル]で格納されている
        return playerinfo.personaldata.evaluation & 0xFFFF;
    }

    /// <summary>
    /// 戦闘レベルを取得します
    /// </summary>
    /// <param name="playerinfo"></param>
    /// <returns></returns>
    public static uint GetBattleLevel(this playerinformation playerinfo)
    {
        // Takes the upper 16 bits. For example, evaluation 0x00230512 gives battle level 0x23 =
        // 35, and GetBattlePoint gives 0x0512 = 1298. Records built by Convert store 0, so both
        // read 0 for them.
        return (playerinfo.personaldata.evaluation >> 16) & 0xFFFF;
    }

    /// <summary>
    /// 指定したプレフィクスの効果値を取得します
    /// </summary>
    /// <param name="playerinfo"></param>
    /// <param name="position"></param>
    /// <param name="group"></param>
    /// <param name="argument"></param>
    /// <param name="listOrder">nullの場合はすべて対象になる</param>
    /// <returns></returns>
    public static float GetPrefixValue(this playerinformation playerinfo, EQUIPPED_POSITION position, PREFIX_GROUP group, int argument, uint? listOrder, PlayerPrefixCache prefixCache)
    {
        // A position past the end of equip_item contributes 0. This is what lets GetAllPrefixValue
        // visit every enum value safely.
        int offset = (int)position;
        if (playerinfo.equip_item.Length <= offset) return 0.0f;

        float supRate = 1.0f;
        bool isSupport = Item.Utility.IsSupport(position);
        
        float value = 0.0f;
        // The prefix array of this position's item drives the loop, and its length must match the
        // cache row built from the same equipment.
        var items = playerinfo.equip_item[offset];
        for (int i = 0; i < items.prefix.Length; i++)
        {
            // The (position, slot) pair mirrors equip_item[position].prefix[slot], so the cache
            // must come from this record's equipment.
            PrefixParam prefix = prefixCache.GetPrefixParam(offset, i);
            if (prefix == null)
            {
                var pref = items.prefix;
                // A missing table entry is logged and skipped instead of thrown, so the sum simply
                // omits that prefix.
                global::Logger.CriticalError(string.Format("PrefixParam is not found:{0},{1},{2}", items.masterid, pref[i].masterid, pref[i].level));
                continue;
            }

            if (listOrder != null && listOrder.Value != prefix.listOrder)       //順番が違う場合はスキップ
                continue;

            if (prefix.prefixGroup != group || prefix.argument != argument)
                continue;

            // Non-support positions use rate 1. Support positions take a rate chosen per prefix
            // and item master id; for example, effectValue 10 at rate 1.5 adds 15.
            supRate = isSupport ? PrefixTableHelper.GetSupportEffectiveRate(prefix, (int)playerinfo.equip_item[offset].masterid) : 1.0f;
            //サポート品で、効果が３倍だったら、１．５、３倍で３倍になる
            value += supRate * prefix.effectValue;
        }

        return value;
    }

    /// <summary>
    /// レベルによる変化のない、装備アイテム由来のプレフィクスステータスの合計値を返します
    /// </summary>
    /// <param name="playerinfo"></param>
    /// <param name="group"></param>
    /// <param name="argument"></param>
    /// <returns></returns>
    public static float GetAllPrefixValue(this playerinformation playerinfo, Solleren.Griffon.Network.PREFIX_GROUP group, int argument, uint? listOrder = null, PlayerPrefixCache prefixCache = null)
    {
        float value = 0.0f;
        // Visits each defined EQUIPPED_POSITION in turn. Matching prefixes on several items simply
        // add up, with no cap here; callers apply their own caps.
        var enumArray = Enum.GetValues(typeof(EQUIPPED_POSITION));
        foreach (EQUIPPED_POSITION pos in enumArray)
            value += GetPrefixValue(playerinfo, pos, group, argument, listOrder, prefixCache);

        return value;
    }

    public static float GetAllPrefixValueRounded(this playerinformation playerinfo, Solleren.Griffon.Network.PREFIX_GROUP group, int argument, uint? listOrder, PlayerPrefixCache prefixCache)
    {
        // The sum is widened to double and rounded to one decimal using Math.Round's default
        // to-even midpoint rule, so 12.34 becomes 12.3.
        double value = GetAllPrefixValue(playerinfo, group, argument, listOrder, prefixCache);
        return (float)Math.Round(value, 1);
    }

    /// <summary>
    /// 一番レアリティの高いプレフィクスのパラメータを取得する。
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="group"></param>
    /// <param name="listOrder"></param>
    /// <returns></returns>
    public static GriffonData.PrefixParam GetHighestPrefix(this playerinformation pi, PREFIX_GROUP? group, uint listOrder, PlayerPrefixCache prefixCache)
    {
        // A higher rarity always wins. At equal rarity, an equal or greater level replaces the
        // current pick, so on ties the later position or slot wins. Any prefix of at least NORMAL
        // rarity is eligible, and null is returned when nothing passes the filters.
        GriffonData.PrefixParam best = null;
        int bestLevel = 0;
        RARITY highestRarity = RARITY.NORMAL;

        // Positions come from the loop index, so the support check relies on the equip_item index
        // equalling the EQUIPPED_POSITION value.
        for (int i = 0; i < pi.equip_item.Length; i++)
        {
            var isSupport = Item.Utility.IsSupport((EQUIPPED_POSITION)i);
            prefix_struct[] prefix = pi.equip_item[i].prefix;
            for (int j = 0; j < prefix.Length; j++)
            {
                PrefixParam prefixParam = prefixCache.GetPrefixParam(i, j);
                if (prefixParam == null) continue;
                if (prefixParam.prefixGroup != group) continue;
                if (prefixParam.listOrder != listOrder) continue;
                if (isSupport && prefixParam.supportEffectiveness != SUPPORT_PREFIX_EFFECTIVENESS.THREE_TIMES) continue;         //サポート装備で効果が３倍以外の場合はスキップ
                if (prefixParam.rarity < highestRarity) continue;
                if (prefixParam.rarity == highestRarity && prefixParam.level < bestLevel) continue;

                best = prefixParam;
                bestLevel = prefixParam.level;
                highestRarity = prefixParam.rarity;
            }
        }

        return best;
    }

    /// <summary>
    /// 一番効果の高いExノーマルスキルの強化プレフィクスのパラメータを取得する。
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="baseSkillID">ベースとなる通常スキルID</param>
    /// <returns></returns>
    public static GriffonData.PrefixParam GetExNormalSkillPrefix(this playerinformation pi, uint baseSkillID, PlayerPrefixCache prefixCache)
    {
        // Uses the same rarity-then-level selection as GetHighestPrefix. It matches either
        // normal-skill change group whose argument equals the base skill ID, instead of matching a
        // group and list order, and returns null if none matches.
        GriffonData.PrefixParam best = null;
        int bestLevel = 0;
        RARITY highestRarity = RARITY.NORMAL;
        for (int i = 0; i < pi.equip_item.Length; i++)
        {
            var isSupport = Item.Utility.IsSupport((EQUIPPED_POSITION)i);
            prefix_struct[] prefix = pi.equip_item[i].prefix;
            for (int j = 0; j < prefix.Length; j++)
            {
                PrefixParam prefixParam = prefixCache.GetPrefixParam(i, j);
                if (prefixParam == null) continue;
                if (prefixParam.prefixGroup != PREFIX_GROUP.NORMALSKILL_CHANGE && prefixParam.prefixGroup != PREFIX_GROUP.NORMALSKILL_GUARD_CHANGE) continue;
                if (prefixParam.argument != baseSkillID) continue;
                if (isSupport && prefixParam.supportEffectiveness != SUPPORT_PREFIX_EFFECTIVENESS.THREE_TIMES) continue;         //サポート装備で効果が３倍以外の場合はスキップ
                if (prefixParam.rarity < highestRarity) continue;
                if (prefixParam.rarity == highestRarity && prefixParam.level < bestLevel) continue;

                best = prefixParam;
                bestLevel = prefixParam.level;
                highestRarity = prefixParam.rarity;
            }
        }

        return best;
    }

    /// <summary>
    /// 一番効果の高いExガードスキルの強化プレフィクスのパラメータを取得する。
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="baseSkillID">ベースとなるガードスキルID</param>
    /// <returns></returns>
    public static GriffonData.PrefixParam GetExGuardSkillPrefix(this playerinformation pi, uint baseSkillID, PlayerPrefixCache prefixCache)
    {
        // Uses the same selection as the other pickers, restricted to the two guard-skill change
        // groups and to prefixes whose argument equals the base guard skill ID.
        GriffonData.PrefixParam best = null;
        int bestLevel = 0;
        RARITY highestRarity = RARITY.NORMAL;
        for (int i = 0; i < pi.equip_item.Length; i++)
        {
            var isSupport = Item.Utility.IsSupport((EQUIPPED_POSITION)i);
            prefix_struct[] prefix = pi.equip_item[i].prefix;
            for (int j = 0; j < prefix.Length; j++)
            {
                PrefixParam prefixParam = prefixCache.GetPrefixParam(i, j);
                if (prefixParam == null) continue;
                if (prefixParam.prefixGroup != PREFIX_GROUP.GUARDSKILL_CHANGE && prefixParam.prefixGroup != PREFIX_GROUP.GUARD_GUARDSKILL_CHANGE) continue;
                if (prefixParam.argument != baseSkillID) continue;
                if (isSupport && prefixParam.supportEffectiveness != SUPPORT_PREFIX_EFFECTIVENESS.THREE_TIMES) continue;         //サポート装備で効果が３倍以外の場合はスキップ
                if (prefixParam.rarity < highestRarity) continue;
                if (prefixParam.rarity == highestRarity && prefixParam.level < bestLevel) continue;

                best = prefixParam;
                bestLevel = prefixParam.level;
                highestRarity = prefixParam.rarity;
            }
        }

        return best;
    }

    /// <summary>
    /// パッシブスキルによるステータスの加算値を取得
    /// </summary>
    /// <param name="playerinfo"></param>
    /// <param name="group"></param>
    /// <param name="argument"></param>
    /// <returns></returns>
    public static float GetPassiveSkillValue(this playerinformation playerinfo, PREFIX_GROUP group, int argument)
    {
        float value = 0.0f;

        // A null passiveskills array yields 0. Otherwise each entry is looked up by code and level
        // and its effect for this group and argument is added, so a repeated skill counts again.
        if (playerinfo.passiveskills != null)
        {
            int index;
            for (index = 0; index < playerinfo.passiveskills.Length; ++index)
            {
                uint skillCode    = playerinfo.passiveskills[index].code;
                uint skillLevel   = playerinfo.passiveskills[index].level;
                value += PassiveSkillTableHelper.GetEffectValue(PassiveSkillTableHelper.GetPassiveSkillParam((int)skillCode, (int)skillLevel), group, argument);
            }
        }

        return value;
    }

    /// <summary>
    /// 装備品の各ステータスを取得します
    /// </summary>
    /// <param name="pi"></param>
    /// <returns></returns>
    public static ItemBattleParameter[] GetItemBattleParameters(this playerinformation pi)
    {
        // Always 35 entries indexed by equipped position. An entry stays null for an empty
        // position (masterid 0), for a master ID missing from the equipment table, and for any
        // index past equip_item's length.
        ItemBattleParameter[] itemParams = new ItemBattleParameter[35];
        for (int pos = 0; pos < pi.equip_item.Length; ++pos) {
            itemParams[pos] = null;
            uint masterId = pi.equip_item[pos].masterid;
            if (masterId == 0) continue;

            uint enhancedLevel = pi.equip_item[pos].enhanced;
            // The job is read from avatar entry 3 and, together with the enhance level, decides
            // the item's total armor parameters.
            JOB job = (JOB)((int)pi.avatar.avatar[3]);
            EquipmentItem info = EquipmentItemTableHelper.GetEquipItem((int)masterId);
            if (info == null) continue;

            var param = new ItemBattleParameter();
            param.param = EquipmentItemTableHelper.GetTotalArmorParam(info, (int)enhancedLevel, job);
            param.isVisible = info.is_visible;
            param.isSupport = Item.Utility.IsSupport((EQUIPPED_POSITION)pos);

            if (param.isSupport)
            {
                // Support items keep their rarity's total power rate; the item stat calculations
                // multiply each support item's base by it before applying prefixes.
                param.supportEffectiveRate = RarityTableHelper.GetRarity(info.rarity).supportTotalPowerRate;
            }

            itemParams[pos] = param;
        }

        return itemParams;
    }

    /// <summary>
    /// Sums one stat over the items whose visibility matches. Each item's base, scaled by its
    /// support rate, goes to baseParam, and its own conversion prefixes add base × percent / 100.
    /// Increase prefixes are summed across items and capped once: ATK bases 100 and 50, 10%
    /// conversion on the first, increases 100+80 with cap 150 give base 150 and add 160.
    /// </summary>
    private static StatusParameter CalculateItemParameter(this playerinformation playerinfo, ItemBattleParameter[] itemParams, 
        STATUS status, bool isVisible, PlayerPrefixCache prefixCache, float prefixAddLimit)
    {
        StatusParameter param = new StatusParameter();
        float prefixAddParamTotalValue = 0f;
        for (int pos = 0; pos < itemParams.Length; ++pos) 
        {
            // Null entries (empty or unknown equipment) and items of the other visibility are
            // skipped.
            if (itemParams[pos] == null || itemParams[pos].isVisible != isVisible) continue;
            float baseValue = itemParams[pos].param.Get(status);
            if (itemParams[pos].isSupport) baseValue *= itemParams[pos].supportEffectiveRate;

            EQUIPPED_POSITION eq_pos = (EQUIPPED_POSITION)pos;

            //プレフィクスの「強化」の加算値
            float prefixConvParamValue = baseValue * playerinfo.GetPrefixValue(eq_pos, PREFIX_GROUP.PARAMETER_CONVERSION_RATE, (int)status, null, prefixCache) * 0.01f;
            //プレフィクスの「増加」の加算値(装備単体では計算できないので、合計値を出す)
            prefixAddParamTotalValue += playerinfo.GetPrefixValue(eq_pos, PREFIX_GROUP.STATUS_ADD, (int)status, null, prefixCache);

            param.baseParam += baseValue;
            param.addParam += prefixConvParamValue;
        }
        // The cap applies to the total, not per item, because increase prefixes from different
        // items combine into one value.
        param.addParam += Mathf.Min(prefixAddParamTotalValue, prefixAddLimit);
                
        return param;
    }

    //命中・回避は、プレフィクスの「強化」を全装備の基礎値の合計に対して適用する
    private static StatusParameter CalculateItemParameterAccuraryAndEvasion(this playerinformation pi, ItemBattleParameter[] itemParams,
        STATUS status, bool isVisible, PlayerPrefixCache prefixCache, float prefixAddLimit)
    {
        // Unlike CalculateItemParameter, conversion is not per item. The summed base of the
        // matching items is multiplied by the conversion percent from all positions, including
        // items of the other visibility. For example, bases 200 and 100 with 10% total conversion
        // add 30.
        StatusParameter param = new StatusParameter();
        float prefixAddParamTotalValue = 0f;
        for (int pos = 0; pos < itemParams.Length; ++pos)
        {
            if (itemParams[pos] == null || itemParams[pos].isVisible != isVisible) continue;
            float baseValue = itemParams[pos].param.Get(status);
            if (itemParams[pos].isSupport) baseValue *= itemParams[pos].supportEffectiveRate;

            EQUIPPED_POSITION eq_pos = (EQUIPPED_POSITION)pos;

            //プレフィクスの「増加」の加算値(装備単体では計算できないので、合計値を出す)
            prefixAddParamTotalValue += pi.GetPrefixValue(eq_pos, PREFIX_GROUP.STATUS_ADD, (int)status, null, prefixCache);

            param.baseParam += baseValue;
        }
        float prefixConvParamValue = param.baseParam * pi.GetAllPrefixValue(PREFIX_GROUP.PARAMETER_CONVERSION_RATE, (int)status, null, prefixCache) * 0.01f;

        param.addParam += prefixConvParamValue;
        param.addParam += Mathf.Min(prefixAddParamTotalValue, prefixAddLimit);

        return param;
    }

    /// <summary>
    /// 装備されていてアバター表示されている武器の攻撃力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetVisibleWeaponAttack(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        // Attack and magic attack share the 150 cap. The visible and invisible variants differ
        // only in which items are counted.
        return CalculateItemParameter(pi, itemParams, STATUS.ATK, true, prefixCache, AttackAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されている武器の命中力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetVisibleWeaponAccuracy(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        // Accuracy and evasion go through the whole-equipment conversion path with a 450 cap.
        return CalculateItemParameterAccuraryAndEvasion(pi, itemParams, STATUS.HIT, true, prefixCache, AccuracyAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されている武器の魔力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetVisibleWeaponMagicAttack(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameter(pi, itemParams, STATUS.MATK, true, prefixCache, AttackAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されている防具の守備力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetVisibleArmorDefence(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        // Defence and magic defence share the 240 cap.
        return CalculateItemParameter(pi, itemParams, STATUS.DEF, true, prefixCache, DefenceAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されている防具の魔術防御力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetVisibleArmorMagicDefence(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameter(pi, itemParams, STATUS.MDEF, true, prefixCache, DefenceAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されている防具の回避力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetVisibleArmorEvasion(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameterAccuraryAndEvasion(pi, itemParams, STATUS.AVOID, true, prefixCache, EvasionAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されない武器の攻撃力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetInvisibleWeaponAttack(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        // The invisible variants pass false, so only items whose is_visible flag is false are
        // summed.
        return CalculateItemParameter(pi, itemParams, STATUS.ATK, false, prefixCache, AttackAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されない武器の命中力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetInvisibleWeaponAccuracy(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameterAccuraryAndEvasion(pi, itemParams, STATUS.HIT, false, prefixCache, AccuracyAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されない武器の魔力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetInvisibleWeaponMagicAttack(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameter(pi, itemParams, STATUS.MATK, false, prefixCache, AttackAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されない防具の守備力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetInvisibleArmorDefence(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameter(pi, itemParams, STATUS.DEF, false, prefixCache, DefenceAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されない防具の魔術防御力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetInvisibleArmorMagicDefence(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameter(pi, itemParams, STATUS.MDEF, false, prefixCache, DefenceAddPrefixLimit);
    }

    /// <summary>
    /// 装備されていてアバター表示されない防具の回避力のステータス値で、ステータス画面表示されるものを取得します。(基礎値に装備プレフィクス分加算するなど)
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="itemParams">装備品の各ステータスを格納した配列</param>
    /// <returns></returns>
    public static StatusParameter GetInvisibleArmorEvasion(this playerinformation pi, ItemBattleParameter[] itemParams, PlayerPrefixCache prefixCache)
    {
        return CalculateItemParameterAccuraryAndEvasion(pi, itemParams, STATUS.AVOID, false, prefixCache, EvasionAddPrefixLimit);
    }

    /// <summary>
    /// 指定した属性の資質を取得します
    /// </summary>
    /// <param name="pi"></param>
    /// <param name="attribute"></param>
    /// <returns></returns>
    public static float GetAttributeResistance(this playerinformation pi, int attribute, PlayerPrefixCache prefixCache)
    {
        // Adds both element percentage groups for the attribute across all equipment; no passive
        // skills or cap are involved.
        float sum = pi.GetAllPrefixValue(PREFIX_GROUP.ADD_DMG_DEF_ELEMENT_PERCENTAGE, attribute, null, prefixCache);
        sum += pi.GetAllPrefixValue(PREFIX_GROUP.ADD_SV_DEF_ELEMENT_PERCENTAGE, attribute, null, prefixCache);

        return sum;
    }

    /// <summary>
    /// Builds a record for the local character from CharacterInfo plus the inventory singleton's
    /// equipped items. Slot, object and team IDs are fixed values and evaluation is 0.
    /// </summary>
    public static playerinformation Convert(CharacterInfo ci)
    {
        playerinformation info = new playerinformation();
        info.slotno = 1;
        info.personaldata.name = ci.Name;
        info.objectid = 1;            //プレイヤ自身にはオブジェクトIDをわりふらない
        info.personaldata.continuecoinnum = 0;
        info.playertype = 0;

        //属性剣の攻撃に使用するだけなので計算非対応
        info.personaldata.evaluation = 0;

        //外見
        info.avatar = new avatar_struct();
        info.avatar.visibleflag = (uint)ci.ShowToggleableEquipment;
        // Twelve avatar entries: face, hairstyle and hair colour at 0 to 2, job and sex at their
        // ITEM_TYPE indices, and costume entries filled after the equipment loop. The rest stay 0.
        info.avatar.avatar = new uint[12];
        info.avatar.avatar[0] = (uint)ci.Face;
        info.avatar.avatar[1] = (uint)ci.Hairstyle;
        info.avatar.avatar[2] = (uint)ci.Haircolor;
        info.avatar.avatar[(uint)ITEM_TYPE.JOB] = (uint)ci.JobType();
        info.avatar.avatar[(uint)ITEM_TYPE.SEX] = (uint)ci.GenderType();

        // Only the first four of the eight skill entries come from the character's skill slots;
        // the others are 0.
        info.skills = new uint[8];
        info.skills[0] = (uint)ci.SkillSlot1;
        info.skills[1] = (uint)ci.SkillSlot2;
        info.skills[2] = (uint)ci.SkillSlot3;
        info.skills[3] = (uint)ci.SkillSlot4;
        info.skills[4] = 0;
        info.skills[5] = 0;
        info.skills[6] = 0;
        info.skills[7] = 0;

        //パッシブスキル
        info.passiveskills = CreatePassiveSkills(ci);

        // 装備品
        ItemInventoryModel model = ItemInventoryModel.Get();
        List<PossessionItemInfo> inv = model.EquipItemList;
        // 35 positions, the size PlayerPrefixCache expects. Every entry, even an empty one, gets a
        // non-null prefix array, so cache building and prefix scans can read its Length.
        info.equip_item = new equip_item_struct[35];
        for (int i = 0; i < info.equip_item.Length; i++)
        {
            EQUIPPED_POSITION pos = (EQUIPPED_POSITION)i;
            PossessionItemInfo item = model.FindInventoryItemInfo(ci.GetEquipmentItem(pos), inv);
            // With no inventory item at this position, masterid 0 marks the position empty, and
            // GetItemBattleParameters skips it.
            if (item == null)
            {
                info.equip_item[i].masterid = 0;
                info.equip_item[i].enhanced = 0;
                info.equip_item[i].blankslotnum = 0;
                info.equip_item[i].prefix = new prefix_struct[0];
                continue;
            }

            info.equip_item[i].masterid = (uint)item.masterItemID;
            info.equip_item[i].enhanced = (uint)item.Info.EnhanceLevel;     // 装備品レベル
            info.equip_item[i].blankslotnum = (uint)item.EmptyPrefixSlotCount;
            // The array length comes from ValidPrefixCount. The six slots are compacted, so filled
            // slots 0 and 2 land in entries 0 and 1, while each level is read by the original slot
            // index j.
            info.equip_item[i].prefix = new prefix_struct[item.ValidPrefixCount];
            int arr_offset = 0;
            for (int j = 0; j < 6; j++)
            {
                var data = item.GetSlotPrefixData(j);
                if (data == null) continue;

                info.equip_item[i].prefix[arr_offset].masterid = (uint)data.id;  // プレフィックス
                info.equip_item[i].prefix[arr_offset].level = (uint)item.Info.GetPrefixLevel(j);  // プレフィックスレベル
                arr_offset++;
            }
        }

        //見た目服を見た目セットにする
        info.avatar.avatar[(uint)ITEM_TYPE.HEAD_ITEM]      = GetCostumeItemId(ci, EQUIPPED_POSITION.CAPE_COSTUME, inv);
        // Each costume entry is 0 when no visual item is set for its position, and otherwise holds
        // the inventory lookup result.
        info.avatar.avatar[(uint)ITEM_TYPE.FACE_ITEM]      = GetCostumeItemId(ci, EQUIPPED_POSITION.HEAD_COSTUME, inv);
        info.avatar.avatar[(uint)ITEM_TYPE.BODY]           = GetCostumeItemId(ci, EQUIPPED_POSITION.REPLACEMENT_CLOTH, inv);
        info.avatar.avatar[(uint)ITEM_TYPE.ARHM_L]         = GetCostumeItemId(ci, EQUIPPED_POSITION.LEFT_REPLACEMENT_ARM, inv);
        info.avatar.avatar[(uint)ITEM_TYPE.ARHM_R]         = GetCostumeItemId(ci, EQUIPPED_POSITION.RIGHT_REPLACEMENT_ARM, inv);
        info.avatar.avatar[(uint)ITEM_TYPE.LEG]            = GetCostumeItemId(ci, EQUIPPED_POSITION.GROIN_COSTUME, inv);
        info.avatar.avatar[(uint)ITEM_TYPE.FOOT]           = GetCostumeItemId(ci, EQUIPPED_POSITION.FOOT_COSTUME, inv);

        // レベル
        info.baseinfo.level = ci.Level;

        info.baseinfo.teamid = 1;
        // HP starts full, equal to max HP.
        info.baseinfo.hp = (uint)ci.MaxHp;
        info.baseinfo.maxhp = (uint)ci.MaxHp;
        //この定義に意味はない
        info.baseinfo.condition = new battle_condition_struct[0];

        // 現在地
        info.baseinfo.position = NetworkManager.c2sVectorDirection(Vector3.zero, 0);
        // 一部のステータスを固定値で上書き
        info.baseinfo.battlestatus      = new status_value_struct[32];
        // battlestatus has 32 zeroed entries, and only indices 0 to 3 and 8 are filled. Strength,
        // vitality, magic attack and magic defence go to 0, 1, 2 and 3.
        info.baseinfo.battlestatus[0].base_value = ci.Strength;    // 攻撃力
        info.baseinfo.battlestatus[2].base_value = ci.MAttack;        // 魔力
        info.baseinfo.battlestatus[1].base_value = ci.Vitality;    // 守備力
        info.baseinfo.battlestatus[3].base_value = ci.MDefence;        // 魔術防御力
        //休息費のCP計算で必要だった気がするので、HPだけは保持しておく
        info.baseinfo.battlestatus[8].base_value = ci.MaxHp;

        // 異常効果状態
        info.baseinfo.abnormal_status_flag = 0;

        // payload
        info.baseinfo.privateflag = new uint[4];

        return info;
    }

    /// <summary>
    /// CharacterInfoに入っているパッシブスキルのインデックスをプロトコル用のパッシブスキル構造体に変換
    /// </summary>
    /// <param name="info"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    private static passiveskill_struct CreatePassiveSkillStruct(CharacterInfo info, int index)
    {
        // Index 0 to 4 selects a slot; any other index logs an error and yields code 0, level 1.
        // Null slot values fall back to code 0 and level 1, and CreatePassiveSkills treats code 0
        // as empty.
        int? passiveSkillSlotID = null;
        int? passiveSkillSlotLv = null;

        switch (index)
        {
            case 0:
                passiveSkillSlotID = info.PassiveSkillSlot1;
                passiveSkillSlotLv = info.PassiveSkillSlot1Lv;
                break;
            case 1:
                passiveSkillSlotID = info.PassiveSkillSlot2;
                passiveSkillSlotLv = info.PassiveSkillSlot2Lv;
                break;
            case 2:
                passiveSkillSlotID = info.PassiveSkillSlot3;
                passiveSkillSlotLv = info.PassiveSkillSlot3Lv;
                break;
            case 3:
                passiveSkillSlotID = info.PassiveSkillSlot4;
                passiveSkillSlotLv = info.PassiveSkillSlot4Lv;
                break;
            case 4:
                passiveSkillSlotID = info.PassiveSkillSlot5;
                passiveSkillSlotLv = info.PassiveSkillSlot5Lv;
                break;
            default:
                global::Logger.Error("unknown passive skill index");
                break;
        }

        return new passiveskill_struct()
        {
            code      = (uint)(passiveSkillSlotID ?? 0),
            level     = (uint)(passiveSkillSlotLv ?? 1),
        };
    }

    /// <summary>
    /// CharacterInfoのパッシブスキルをプロトコル用のパッシブスキル構造体に変換
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private static passiveskill_struct[] CreatePassiveSkills(CharacterInfo info)
    {
        // The result holds 0 to 5 entries in slot order with empty slots removed, so
        // GetPassiveSkillValue only sees real skills.
        List<passiveskill_struct> skills = new List<passiveskill_struct>();

        // パッシブスキルは５スロット
        for(int i=0; i<5; i++)
        {
            passiveskill_struct pss = CreatePassiveSkillStruct(info, i);

            // 空スロットは除外する
            if(pss.code != 0) skills.Add(pss);
        }

        return skills.ToArray();
    }

    public static uint GetCostumeItemId(CharacterInfo info, EQUIPPED_POSITION pos, List<PossessionItemInfo> inventory)
    {
        int ciID = info.GetVisualItem(pos);
        // Visual item ID 0 means no costume and returns 0 without touching the inventory;
        // otherwise the inventory lookup result is cast to uint.
        return (uint)((ciID == 0) ? 0 : ItemInventoryModel.FindInventoryItemID(ciID, inventory));
    }
}
