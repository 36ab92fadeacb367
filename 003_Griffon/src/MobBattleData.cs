/*
 * Builds a mob's battle stats from a MOB_DATA table row and a network npcinformation record.
 * Initialize sets the base fields and computes each status as the table base × the server build-up
 * rate × per-level growth compounded over Level-1 levels. The property getters then scale those
 * stored values by skill rise factors, and scale vitality and magic defense by the envervation
 * rate as well. UpdateEnvervation sums the ENVERVATION_RESIST prefixes of opposing-team players,
 * capped at 20, into a reduction of up to 20%. Death also follows a parent BattleData linked by
 * SetParentInfo, and OnRecycleState and Restart move the mob into and out of the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.Manager;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;
using GriffonData;

public class MobBattleData : BattleData
{
    /// <summary>strength.</summary>
    protected float strength;

    /// <summary>magicalattack.</summary>
    protected float magicAtk;

    /// <summary>vitality.</summary>
    protected float vitality;

    /// <summary>magicaldefense.</summary>
    protected float magicDef;

    /// <summary>dexterity.</summary>
    protected float dex;

    /// <summary>agility.</summary>
    protected float agi;

    /// <summary>rate of S.F.G (reduction of status, 1% per 1 point, up to 20%).</summary>
    private float envervationRate = 1.0f;

    public MobBattleData()
    {
    }

    public override float Strength
    {
        // The buff factor is applied on every read and not stored, so the setter used by
        // Initialize keeps the unscaled base value.
        get { return this.strength * this.SkillRiseParam(ConditionAction.STATUS_STRENGTH); }
        protected set { this.strength = value; }
    }

    public override float MagicAttack
    {
        get { return this.magicAtk * this.SkillRiseParam(ConditionAction.STATUS_MAGIC_ATTACK); }
        protected set { this.magicAtk = value; }
    }

    public override float Vitality
    {
        // Unlike strength, this also takes the envervation rate: base 100, rate 0.85 and skill
        // factor 1.0 read as 85.
        get { return this.vitality * this.envervationRate * this.SkillRiseParam(ConditionAction.STATUS_VITALITY); }
        protected set { this.vitality = value; }
    }

    public override float MagicDefense
    {
        get { return this.magicDef * this.envervationRate * this.SkillRiseParam(ConditionAction.STATUS_MAGIC_DEFENSE); }
        protected set { this.magicDef = value; }
    }

    public override float Dexterity
    {
        get { return this.dex * this.SkillRiseParam(ConditionAction.STATUS_DEXTERITY); }
        protected set { this.dex = value; }
    }

    public override float Agility
    {
        get { return this.agi * this.SkillRiseParam(ConditionAction.STATUS_AGILITY); }
        protected set { this.agi = value; }
    }

    /// <summary>親データ.</summary>
    public BattleData ParentBattleData { get; private set; }

    /// <summary>親のオブジェクトID.</summary>
    public uint ParentObjectID { get; private set; }

    /// <summary>バトルコンディション異常抵抗パラメータ.</summary>
    /// <param name="kind">バトルコンディション種別.</param>
    /// <returns>抵抗パラメータ.</returns>
    public override uint GetConditionResistParameter(BATTLE_CONDITION_KIND kind)
    {
        uint ret;
        // A kind absent from the table gives 0, meaning no resistance.
        if (this.mobData.conditionResistParams.TryGetValue(kind, out ret))
        {
            return ret;
        }
        return 0U;
    }

    /// <summary>モブ種類ID.</summary>
    public override uint MobID
    {
        get { return this.mobData.id; }
    }

    /// <summary>レベル.</summary>
    public int Level
    {
        get;
        private set;
    }

    public override GriffonData.MOB_DATA mobData
    {
        get;
        protected set;
    }

    public override bool IsSkillObject
    {
        // A mob with no type set is never a skill object.
        get { return mobData.mobType.HasValue && mobData.mobType.Value == MOB_TYPE.SKILLOBJ; }
    }

    public override bool IsBuilding
    {
        get { return TargetMarker == enum_objecttype.enum_objecttype_Building || TargetMarker == enum_objecttype.enum_objecttype_BreakBuilding; }
    }

    /// <summary>クリープか？.</summary>
    public override bool IsCreep
    {
        get
        {
            // A null mobData or an unset type counts as not a creep.
            if (this.mobData != null && this.mobData.mobType.HasValue)
            {
                switch (this.mobData.mobType.Value)
                {
                    case MOB_TYPE.URNA_BARRIER:
                    case MOB_TYPE.URNA_ROUTE:
                    case MOB_TYPE.URNA_BOSS:
                    case MOB_TYPE.TUTO_WARRIOR: return true;
                }
            }
            return false;
        }
    }

    /// <summary>すでにHPが0になっているか?.</summary>
    public override bool IsDead
    {
        get
        {
            // A child part dies with its parent. A pooled mob also reads as dead, even with HP
            // left.
            if (this.ParentBattleData != null && this.ParentBattleData.IsDead)
            {
                return true;
            }
            return base.IsDead || this.IsInPool;
        }
    }

    /// <summary>敵対禁止か?.</summary>
    public override bool cantHateTarget
    {
        get { return this.privateFlag.cantHateTarget; }
    }

    /// <summary>レベルアップ時成長率計算.</summary>
    /// <param name="index">index.</param>
    /// <returns>率.</returns>
    private float BuildUpRate(MobStatus index)
    {
        float ret = 1.0f;

        // The loop runs Level-1 times, so Level 1 or lower gives 1.0. At Level 3 with growth 1.1
        // the result is 1.1 × 1.1 = 1.21.
        for (int i = 0; i < this.Level - 1; ++i)
        {
            ret *= this.mobData.build_up_status[(int)index];
        }

        return ret;
    }

    /// <summary>ステータスを計算する.</summary>
    /// <param name="index">index.</param>
    /// <param name="builduprate">レベルアップ時成長率.</param>
    /// <returns>ステータスの値.</returns>
    private float CalcStatus(MobStatus index, float builduprate)
    {
        // For example, base 50, server rate 1.2 and Level 3 with growth 1.1 give 50 × 1.2 × 1.21 =
        // 72.6.
        return this.mobData.status[(int)index] * builduprate * this.BuildUpRate(index);
    }

    /// <summary>開始.</summary>
    protected override void Start()
    {
        base.Start();

        // ActionCtrl may be absent, so motions are only preloaded when it exists.
        ActionController actionController = ActionCtrl;
        if (actionController != null)
        {
            actionController.LoadAllActionMotion();
        }
    }

    /// <summary>初期化.</summary>
    /// <param name="objetType">オブジェクトタイプ.</param>
    /// <param name="_mobData">モブデータ.</param>
    /// <param name="ni">モブ情報.</param>
    public void Initialize(ObjectType objetType, GriffonData.MOB_DATA _mobData, ref npcinformation ni)
    {
        // The flags are loaded before reflectPrivateFlag runs further down, so that call sees the
        // server values.
        this.privateFlag.UpdatePrivateFlag(ni.baseinfo.privateflag);

        this.mobData = _mobData;
        this.Name = this.mobData.name;
        // Level and mobData must be set before the CalcStatus calls below, because BuildUpRate
        // reads both.
        this.Level = ni.baseinfo.level;
        this.Job = null;
        this.JobCategory = null;
        this.MaxHp = (int)ni.baseinfo.maxhp;
        this.NowHp = (int)ni.baseinfo.hp;
        this.MoveSpeed = this.mobData.WalkSpeed;

        reflectPrivateFlag();

        this.ObjectType = objetType;
        this.TeamId = ni.baseinfo.teamid;
        this.Height = this.mobData.height;
        this.UIHeight = this.mobData.uiHeight;
        this.PlayerID = 0;
        this.BodyRadius = this.mobData.bodyRadius;
        this.FxScale = this.mobData.fxScale;

        // These setters store unscaled values; skill and envervation factors are applied only when
        // the properties are read.
        this.Strength = this.CalcStatus(MobStatus.STRENGTH, ni.levelbuilduprate);
        this.Vitality = this.CalcStatus(MobStatus.VITALITY, ni.levelbuilduprate);
        this.MagicAttack = this.CalcStatus(MobStatus.MAGICAL_ATTACK, ni.levelbuilduprate);
        this.MagicDefense = this.CalcStatus(MobStatus.MAGICAL_DEFENSE, ni.levelbuilduprate);
        this.Dexterity = this.CalcStatus(MobStatus.DEXTERITY, ni.levelbuilduprate);
        this.Agility = this.CalcStatus(MobStatus.AGILITY, ni.levelbuilduprate);
        // This runs after TeamId is assigned, since opposing players are picked by comparing team
        // ids.
        this.UpdateEnvervation();

        // Seven resistance slots are copied by index, so resistanceAttribute needs at least seven
        // entries.
        for (int i = 0; i < 7; i++)
        {
            SetResistanceAttribute(i, this.mobData.resistanceAttribute[i]);
        }
        
        this.PhysicalDamageReduce = this.mobData.physicalDamageReduce;
        this.MagicalDamageReduce = this.mobData.magicalDamageReduce;
        this.HpRateDamageReduce = 1.0f;
        this.CreepDamageReduce = 0.0f;
        this.Weight = this.mobData.Weight;
        this.TurnAroundTime = this.mobData.turnAroundTime;
        uint slotIdx = 0U;
        // Skill slots are numbered from 0 in the order skilSlot lists them.
        foreach (GriffonData.MOB_DATA.SkillData sd in this.mobData.skilSlot)
        {
            SetUseSkill(slotIdx, sd.id, sd.level, 0U, 0);
            ++slotIdx;
        }
        
        // Only the parent's id comes from the network. The parent's data stays null until
        // SetParentInfo supplies it, so IsDead ignores the parent until then.
        this.ParentBattleData = null;
        this.ParentObjectID = ni.parentobjectid;
    }

    /// <summary>親情報を設定.</summary>
    /// <param name="parentObjectID">親ID.</param>
    /// <param name="parentBattleData">親データ.</param>
    public void SetParentInfo(uint parentObjectID, BattleData parentBattleData)
    {
        this.ParentObjectID = parentObjectID;
        this.ParentBattleData = parentBattleData;
    }

    /// <summary>延命値(SFG)の減算割合更新.</summary>
    public override void UpdateEnvervation()
    {
        // The rate is reset first, so the early return leaves no reduction.
        envervationRate = 1.0f;

        // Only mobs with an ex-attack category are affected, and that category's value selects
        // which prefix values count.
        if (this.mobData == null || !MobTableHelper.IsExistExAttackMobCategory(this.mobData))
        {
            return;
        }

        // 敵対チームのプレイヤー効果を集計.
        float rate = 0;
        IEnumerator<KeyValuePair<uint, BattleData>> e = CharaManager.GetInstance().CharacterList.GetEnumerator();
        while (e.MoveNext())
        {
            BattleData battleData = e.Current.Value;
            // Null entries, non-players and same-team characters add nothing.
            if (battleData == null || !battleData.IsPlayer || this.TeamId == battleData.TeamId)
            {
                continue;
            }
            // The cast relies on IsPlayer implying a PlayerBattleData.
            PlayerBattleData player = (PlayerBattleData)battleData;
            rate += player.GetAllPrefixValue(PREFIX_GROUP.ENVERVATION_RESIST, (int)this.mobData.exAttackMobCategory.Value);
        }
        // For example, prefix totals of 12 and 13 sum to 25 and clamp to 20, which gives a rate of
        // 0.8.
        rate = Mathf.Clamp(rate, 0, 20);

        // SFGプレフィクス効果
        envervationRate = 1.0f - Mathf.Clamp01(rate * 0.01f);
    }

    /// <summary>パーツ追加.</summary>
    /// <param name="index">パーツID.</param>
    /// <param name="battleData">部分オブジェクトの BattleData.</param>
    public override void AddPart(uint index, BattleData battleData)
    {
        this.Parts.Add(index, battleData);
    }

    /// <summary>弱点属性計算.</summary>
    /// <param name="damageAttribute">ダメージの属性.</param>
    /// <returns>弱点ならtrue.</returns>
    public override bool isWeaknessAttribute(DAMAGE_ATTRIBUTE_TYPE? damageAttribute)
    {
        // No attribute on the damage means it cannot hit a weakness.
        if (!damageAttribute.HasValue)
        {
            return false;
        }

        // Damage attributes that map to no element are never weaknesses.
        ATTRIBUTE? _attack = DamageCalculation.GetAttributeFromDamageAttribute(damageAttribute.Value);
        if (!_attack.HasValue)
        {
            return false;
        }

        int attack = (int)_attack.Value;
        int target = (int)this.mobData.resistanceAttributeType;
        // The database compares the attack element with the mob's single resistance type.
        return DatabaseAsset.GetInstance().IsWeakAttribute(attack, target);
    }

    /// <summary>壊れないタイプの Battle Data かどうか.</summary>
    /// <param name="battleData">Battle Data.</param>
    /// <returns>壊れないタイプの Battle Data かどうか.</returns>
    public static bool IsBreakableObject(BattleData battleData)
    {
        // Returns false only when mobData exists and its type is set to BREAK_BUILDING; every
        // other case gives true.
        MOB_DATA mob = battleData.mobData;
        if (mob != null)
        {
            if ((int)MOB_TYPE.BREAK_BUILDING == (int)mob.mobType.GetValueOrDefault())
            {
                // GetValueOrDefault turns an unset type into the enum's default, so this check
                // keeps an unset type from matching if that default equals BREAK_BUILDING.
                if (mob.mobType != null)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>リスタート.</summary>
    public void Restart()
    {
        // The rate returns to no reduction until UpdateEnvervation runs again.
        this.envervationRate = 1.0f;

        // Clearing the pool flag stops IsDead reporting the mob as dead because of pooling.
        this.IsInPool = false;
        this.StateCtrl.Restart();
        this.ConditionCtrl.Restart();
        this.DamageCtrl.Restart();
        this.MoveCtrl.Restart();
        this.ActionCtrl.Restart();
        // BushCtrl and MaterialColorControl are optional and are tested through Unity's
        // object-to-bool check before restarting.
        if (this.BushCtrl)
        {
            this.BushCtrl.Restart();
        }

        if ((bool)this.MaterialColorControl)
        {
            this.MaterialColorControl.Restart();
        }
        CharaManager.SetVisible(gameObject, true);
    }

    /// <summary>ルートクリア時に呼ばれる処理のみ呼び、プールへ戻す.</summary>
    public void OnRecycleState()
    {
        // Once it is pooled, IsDead returns true and the mob's spawned skill objects are removed.
        this.IsInPool = true;
        this.RemoveAllSkillObject();
    }
}
