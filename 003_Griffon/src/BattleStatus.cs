/*
 * Works out a character's combat figures from its CharacterInfo. Six stats are each split into a
 * main-equipment part, a sub-equipment part and a character part, and the object also holds max
 * HP, a combined battle power, a potential and a rank. The constructor creates the six
 * ParameterInfo holders and then runs Calclate. Calclate converts the character into a
 * player-information record, builds one prefix cache from its equipped items, and fills every
 * holder through extension methods on that record. Battle power then feeds CalculateBattleRank.
 * Calclate can be called again on the same instance: it reuses the holders and overwrites their
 * fields.
 */
using System;
using System.Text;
using GriffonData;
using Solleren.Griffon.Network;

/// <summary>
/// 装備能力値計算用クラス.
/// </summary>
public class BattleStatus
{
    /// <summary>
    /// ステータス { 武器or防具, チャラ他 = total }.
    /// </summary>
    public class ParameterInfo
    {
        public StatusParameter mainEquipment;
        public StatusParameter subEquipment;
        public StatusParameter charaStatus;

        /// <summary>
        /// Float sum of the three parts. It dereferences all three fields, so it is only valid
        /// after Calclate has assigned them; a fresh ParameterInfo with null fields throws here.
        /// </summary>
        public float Total
        {
            get { return mainEquipment.Total + subEquipment.Total + charaStatus.Total; }
        }
    }

    /// <summary>
    /// 戦闘力.
    /// </summary>
    public int BattlePower
    {
        get;
        private set;
    }

    /// <summary>
    /// HP.
    /// </summary>
    public int MaxHp
    {
        get;
        private set;
    }

    /// <summary>
    /// ATK.
    /// </summary>
    public int PhysicsAttack
    {
        // The cast truncates toward zero, so a Total of 12.9 reads as 12. Battle power is summed
        // from these truncated values, not from the float totals.
        get { return (int)this.PhysicsAttackParam.Total; }
    }

    /// <summary>
    /// MATK.
    /// </summary>
    public int MagicAttack
    {
        get { return (int)this.MagicAttackParam.Total; }
    }

    /// <summary>
    /// DEF.
    /// </summary>
    public int PhysicsDefence
    {
        get { return (int)this.PhysicsDefenceParam.Total; }
    }

    /// <summary>
    /// MDEF.
    /// </summary>
    public int MagicDefence
    {
        get { return (int)this.MagicDefenceParam.Total; }
    }

    /// <summary>
    /// 命中.
    /// </summary>
    public int HitRate
    {
        get { return (int)this.HitParam.Total; }
    }

    /// <summary>
    /// 回避.
    /// </summary>
    public int AvoidRate
    {
        get { return (int)this.AvoidParam.Total; }
    }

    /// <summary>
    /// 戦力ポテンシャル.
    /// </summary>
    public int WarPotential
    {
        get;
        private set;
    }

    /// <summary>
    /// 戦力ランク.
    /// </summary>
    public BATTLE_RANK Rank
    {
        get;
        private set;
    }

    public ParameterInfo PhysicsAttackParam
    {
        get;
        private set;
    }

    public ParameterInfo MagicAttackParam
    {
        get;
        private set;
    }

    public ParameterInfo PhysicsDefenceParam
    {
        get;
        private set;
    }

    public ParameterInfo MagicDefenceParam
    {
        get;
        private set;
    }

    public ParameterInfo HitParam
    {
        get;
        private set;
    }

    public ParameterInfo AvoidParam
    {
        get;
        private set;
    }

    /// <summary>
    /// The holders must be created before Calclate runs, because Calclate assigns into their fields
    /// rather than replacing them.
    /// </summary>
    public BattleStatus(CharacterInfo charaInfo)
    {
        this.PhysicsAttackParam = new ParameterInfo();
        this.MagicAttackParam = new ParameterInfo();
        this.PhysicsDefenceParam = new ParameterInfo();
        this.MagicDefenceParam = new ParameterInfo();
        this.HitParam = new ParameterInfo();
        this.AvoidParam = new ParameterInfo();

        this.Calclate(charaInfo);
    }

    /// <summary>
    /// 
    /// パラメータ計算実処理
    /// 
    /// </summary>
    /// <param name="charaInfo">キャラデータ.</param>
    public void Calclate(CharacterInfo charaInfo)
    {
        // 基礎データ
        Griffon.mission_protocol.playerinformation pi = PlayerInformationExtensions.Convert(charaInfo);
        // One cache, built from the equipped items, is passed to every status and equipment call
        // below, so all stats see the same prefix data.
        PlayerPrefixCache prefixParamCache = new PlayerPrefixCache(pi.equip_item);
        // Computed once and shared by every weapon and armor getter. The main part of each stat
        // comes from the Visible getter and the sub part from the Invisible one.
        ItemBattleParameter[] ibm = pi.GetItemBattleParameters();

        // MAX_HP
        this.MaxHp = (int)pi.CalculateStatus(STATUS.MAX_HP, charaInfo.MaxHp, prefixParamCache);

        // ATK
        this.PhysicsAttackParam.mainEquipment = pi.GetVisibleWeaponAttack(ibm, prefixParamCache);
        this.PhysicsAttackParam.subEquipment = pi.GetInvisibleWeaponAttack(ibm, prefixParamCache);
        this.PhysicsAttackParam.charaStatus = pi.CalculateStatus(STATUS.STRENGTH, charaInfo.Strength, prefixParamCache);

        // MATK
        this.MagicAttackParam.mainEquipment = pi.GetVisibleWeaponMagicAttack(ibm, prefixParamCache);
        this.MagicAttackParam.subEquipment = pi.GetInvisibleWeaponMagicAttack(ibm, prefixParamCache);
        this.MagicAttackParam.charaStatus = pi.CalculateStatus(STATUS.INTELLIGENCE, charaInfo.MAttack, prefixParamCache);

        // DEF
        this.PhysicsDefenceParam.mainEquipment = pi.GetVisibleArmorDefence(ibm, prefixParamCache);
        this.PhysicsDefenceParam.subEquipment = pi.GetInvisibleArmorDefence(ibm, prefixParamCache);
        this.PhysicsDefenceParam.charaStatus = pi.CalculateStatus(STATUS.VITALITY, charaInfo.Vitality, prefixParamCache);

        // MDEF
        this.MagicDefenceParam.mainEquipment = pi.GetVisibleArmorMagicDefence(ibm, prefixParamCache);
        this.MagicDefenceParam.subEquipment = pi.GetInvisibleArmorMagicDefence(ibm, prefixParamCache);
        this.MagicDefenceParam.charaStatus = pi.CalculateStatus(STATUS.M_DEFENCE, charaInfo.MDefence, prefixParamCache);

        // 命中率
        this.HitParam.mainEquipment = pi.GetVisibleWeaponAccuracy(ibm, prefixParamCache);
        this.HitParam.subEquipment = pi.GetInvisibleWeaponAccuracy(ibm, prefixParamCache);
        this.HitParam.charaStatus = pi.CalculateStatus(STATUS.DEXTERITY, charaInfo.Dexterity, prefixParamCache);

        // 回避率
        this.AvoidParam.mainEquipment = pi.GetVisibleArmorEvasion(ibm, prefixParamCache);
        this.AvoidParam.subEquipment = pi.GetInvisibleArmorEvasion(ibm, prefixParamCache);
        // Battle power below is one tenth of max HP (integer division, so 1234 HP adds 123), plus
        // the six truncated stat totals, plus the prefix evaluation sum. For example, 123 + 50 +
        // 20 + 40 + 30 + 10 + 15 + 12 = 300.
        this.AvoidParam.charaStatus = pi.CalculateStatus(STATUS.AGILITY, charaInfo.Agility, prefixParamCache);

        // 装備品の接頭辞による戦闘力の評価値.
        int prefixValue = GetPrefixsEvaluationValue(ref pi);

        // 戦闘力
        this.BattlePower = this.MaxHp / 10
                    + this.PhysicsAttack
                    + this.MagicAttack
                    + this.PhysicsDefence
                    + this.MagicDefence
                    + this.HitRate
                    + this.AvoidRate
                    + prefixValue;

        // 戦力ポテンシャル
        this.CalculateBattleRank(this.BattlePower);
    }

    /// <summary>
    /// 戦力からランク算出
    /// </summary>
    /// <param name="battlePower">戦闘力</param>
    private void CalculateBattleRank(int battlePower)
    {
        // Potential is computed first because the rank lookup on the next line takes it as an
        // input.
        this.WarPotential = BattleRankTableHelper.GetPotential(battlePower);
        // The rank lookup receives battle power converted to uint.
        this.Rank = BattleRankTableHelper.CalculateBattleRank((uint)battlePower, this.WarPotential);
    }

    /// <summary>
    /// キャラの整頭辞の評価方法を取得
    /// </summary>
    private int GetPrefixsEvaluationValue(ref Griffon.mission_protocol.playerinformation pi)
    {
        // Sums the table evaluation value of every prefix on every equipped item, looked up by
        // prefix master id and level. With no equipped items or no prefixes the result is 0. Two
        // items carrying prefix values 5 and 3, and 2, give 10. The record is passed by ref but is
        // only read here.
        int res = 0;

        foreach (Griffon.mission_protocol.equip_item_struct item in pi.equip_item)
        {
            foreach (Griffon.mission_protocol.prefix_struct prefix in item.prefix)
            {
                PrefixParam param = PrefixTableHelper.GetPrefixParam((int)prefix.masterid, (int)prefix.level);
                    res += param.evaluationValue;
            }
        }
        
        return res;
    }

}
