/*
 * Holds the battle state of one player character. Either Initialize overload fills identity and
 * movement fields, registers normal and slotted skills through SetUseSkill, and derives stats,
 * equipment values and condition resistances. These are capped by a BattleParameterLimitData.
 * Prefix lookups all go through prefixCache, which UpdatePlayerInfo rebuilds, so that call must
 * come before the status, item and resistance steps. Summoned skill objects are kept in lists
 * keyed by AIName; adding or vanishing one raises the advent and vanish callbacks. The cool time
 * checks consult those lists. The weapon and armor getters scale the stored item values by
 * SkillRiseParam multipliers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon;
using Solleren.Griffon.Network;
using Griffon.mission_protocol;
using GriffonData;
using Game.Manager;
using UnityEngine;

/// <summary>
/// プレイヤーの戦闘情報
/// </summary>
public class PlayerBattleData : BattleData
{
    /// <summary>
    /// Called with the calling skill slot when a summoned object appears whose slot holds a TWOSTEP
    /// skill; OnVanishTwoStepObject is the matching call from VanishSummonSkillObject.
    /// </summary>
    public Action<uint> OnAdventTwoStepObject;
    public Action<uint> OnVanishTwoStepObject;
    /// <summary>
    /// Called with each summoned object after AddSummonSkillObject has stored it;
    /// OnVanishSkillObject is raised from VanishSummonSkillObject before the object leaves the
    /// list.
    /// </summary>
    public Action<AIPlayerSummonBase> OnAdventSkillObject;
    public Action<AIPlayerSummonBase> OnVanishSkillObject;


    /// <summary>プレイヤー情報</summary>
    public playerinformation PlayerInformation
    {
        // Set only through UpdatePlayerInfo; IsNpcPlayer, the prefix sums, the status calculations
        // and the item parameters all read it.
        get;
        private set;
    }

    /// <summary>重量</summary>
    private const int PlayerWeight = 4;

    /// <summary>武器攻撃力(外見用)</summary>
    private float visibleWeaponAttack;

    /// <summary>武器命中値(外見用)</summary>
    private float visibleWeaponAccuracy;

    /// <summary>武器魔法攻撃力(外見用)</summary>
    private float visibleWeaponMagicAttack;

    /// <summary>防具物理防御力(外見用)</summary>
    private float visibleArmorDefence;

    /// <summary>防具魔法防御力(外見用)</summary>
    private float visibleArmorMagicDefence;

    /// <summary>防具回避値(外見用)</summary>
    private float visibleArmorEvasion;

    /// <summary>武器攻撃力(隠し)</summary>
    private float invisibleWeaponAttack;

    /// <summary>武器命中値(隠し)</summary>
    private float invisibleWeaponAccuracy;

    /// <summary>武器魔法攻撃力(隠し)</summary>
    private float invisibleWeaponMagicAttack;

    /// <summary>防具物理防御力(隠し)</summary>
    private float invisibleArmorDefence;

    /// <summary>防具魔法防御力(隠し)</summary>
    private float invisibleArmorMagicDefence;

    /// <summary>防具回避値(隠し)</summary>
    private float invisibleArmorEvasion;
    
    /// <summary>
    /// Rebuilt from equip_item by UpdatePlayerInfo and passed to every prefix, status and item
    /// query, so those results follow the equipment given at the last update.
    /// </summary>
    private PlayerPrefixCache prefixCache = new PlayerPrefixCache();
    /// <summary>
    /// Holds only kinds with a nonzero resistance. It is filled once by
    /// InitializeConditionResistParams, and Dictionary.Add throws on a repeated key, so that method
    /// must not run twice on the same instance without clearing this first.
    /// </summary>
    private Dictionary<BATTLE_CONDITION_KIND, uint> conditionResistParams = new Dictionary<BATTLE_CONDITION_KIND, uint>();

    /// <summary>スキル発生物一覧</summary>
    private Dictionary<string, List<AIPlayerSummonBase>> summonSkillObjectList = new Dictionary<string, List<AIPlayerSummonBase>>();
    
    /// <summary> エクストラ通常スキルのプレフィックス情報 </summary>
    public PrefixParam ExNormalSkillParam { get; private set; }

    /// <summary>
    /// グループと引数から、所持しているアイテムプレフィックの値の総計を返す
    /// </summary>
    public float GetAllPrefixValue(PREFIX_GROUP group, int argument)
    {
        // Sums the prefix values for the group and argument over the player's items, using the
        // shared prefixCache built from the current equipment.
        return PlayerInformation.GetAllPrefixValue(group, argument, null, prefixCache);
    }

    /// <summary>野良プレイヤー</summary>
    public override bool IsNpcPlayer
    {
        // True only when playertype equals 1.
        get { return PlayerInformation.playertype == 1u; }
    }

    /// <summary>状態異常の無効率を返します。</summary>
    public override uint GetConditionResistParameter(BATTLE_CONDITION_KIND kind)
    {
        // Kinds with zero resistance are never stored, so a missing key means zero and the lookup
        // falls back to 0.
        uint value = 0;
        if (conditionResistParams.TryGetValue(kind, out value))
        {
            return value;
        }
        return 0;
    }

    /// <summary>状態異常の無効パラメータを初期化します。</summary>
    private void InitializeConditionResistParams()
    {
        // Only these eight kinds are read. Each kind's integer value is the argument for the
        // CONDITION_RESIST prefix group, and the float sum is truncated by the uint cast, so a
        // total of 12.7 is stored as 12.
        BATTLE_CONDITION_KIND[] kindArray = { BATTLE_CONDITION_KIND.POISON, BATTLE_CONDITION_KIND.DEFENCE_DOWN, BATTLE_CONDITION_KIND.ATTACK_DOWN, BATTLE_CONDITION_KIND.STUN,
                                            BATTLE_CONDITION_KIND.CURSE, BATTLE_CONDITION_KIND.DARK, BATTLE_CONDITION_KIND.POISON_VIPER, BATTLE_CONDITION_KIND.NEED_REVIVE };
        foreach (BATTLE_CONDITION_KIND kind in kindArray)
        {
            uint resistValue = (uint)GetAllPrefixValue(PREFIX_GROUP.CONDITION_RESIST, (int)kind);
            if (0 != resistValue)
            {
                // Zero results are skipped so that the dictionary stays limited to kinds that
                // actually resist.
                conditionResistParams.Add(kind, resistValue);
            }
        }
    }
    
    /// <summary>
    /// After the base start, CharaManager is flagged to recompute IsNeedUpdateEnvervation work,
    /// because a player has joined; the null check covers the case where no manager instance exists
    /// yet.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        
        if (CharaManager.GetInstance() != null)
        {
            CharaManager.GetInstance().IsNeedUpdateEnvervation = true;
        }
    }
    
    /// <summary>
    /// Raises the same CharaManager flag as Start, so the manager recomputes after this player is
    /// gone.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        
        if (CharaManager.GetInstance() != null)
        {
            CharaManager.GetInstance().IsNeedUpdateEnvervation = true;
        }
    }
    
    /// <summary>
    /// Loads the standard motions, then the motion of every action of every skill this player can
    /// use, including an extended action when the table reports one. ForceReflectNowMotion runs
    /// last so the current motion is applied once everything is loaded.
    /// </summary>
    public override void LoadAllMotion()
    {
        ActionCtrl.LoadStandardMotion();
        List<SKILL_DATA> skillList = this.GetPlayerUseSkill();
        foreach (SKILL_DATA skillData in skillList)
        {
            foreach (SKILL_ACTION_DATA actionData in skillData.skillActions)
            {
                ActionCtrl.LoadSkillActionMotion(actionData.actionId);
                if (SkillActionTableHelper.ExistExtendSkillAction(actionData))
                {
                    ActionCtrl.LoadSkillActionMotion(SkillActionTableHelper.GetExtendSkillAction(actionData));
                }
            }
        }
        ActionCtrl.ForceReflectNowMotion();
    }
    
    /// <summary>戦闘で使用するスキル情報をすべて取得</summary>
    private List<SKILL_DATA> GetPlayerUseSkill()
    {
        // Bots take their skill list from the mercenary AI table for their job and battle level.
        // Everyone else takes each registered skill plus its extra skill where one exists, so a
        // slot with both contributes two entries.
        var skillList = new List<SKILL_DATA>();
        if (this.PlayerInformation.playertype == (uint)MISSION_PLAYER_TYPE.BOT)
        {
            // Botデータの場合はMercenary情報から
            MercenaryAiData mercenaryAiData = MercenaryAiTableHelper.GetMercenaryAiData((JOB)this.Job, (int)PlayerInformation.GetBattleLevel());
            foreach (MercenaryAiData.SkillInformation info in mercenaryAiData.skillInformation)
            {
                skillList.Add(info.skill);
            }
        }
        else
        {
            var skillDatas = GetSkillList();
            foreach (var pair in skillDatas)
            {
                skillList.Add(pair.Value.GetSkillData());
                if (pair.Value.ExistExSkill)
                {
                    skillList.Add(pair.Value.GetExSkillData());
                }
            }
        }
        return skillList;
    }

    /// <summary> スキル発生物をAttackerに追加する </summary>
    public void AddSummonSkillObject(AIPlayerSummonBase summonSkillObject)
    {
        // Every tracked object is vanished and asked to remove first, and the dictionary is
        // cleared, so after this call only the new object is tracked.
        RemoveAllSummonSkillObject();
        // FirstOrDefault returns a default pair (null key, null list) when no key matches, so the
        // comparison with default(KeyValuePair) detects a missing AIName.
        var pair = summonSkillObjectList.FirstOrDefault(obj => obj.Key.Equals(summonSkillObject.AIName));
        if (default(KeyValuePair<string, List<AIPlayerSummonBase>>).Equals(pair))
        {
            var list = new List<AIPlayerSummonBase>();
            list.Add(summonSkillObject);
            summonSkillObjectList.Add(summonSkillObject.AIName, list);
        }
        else
        {
            List<AIPlayerSummonBase> currentList = pair.Value;
            if (currentList.Count >= summonSkillObject.LimitPersonalPossessionCount)
            {
                currentList[0].RequestRemove();
                currentList.RemoveAt(0);
            }
            currentList.Add(summonSkillObject);
        }

        // The advent callback fires only after the object is stored, so a handler that queries
        // IsExistSkillSlotObjectFromSlot already sees it.
        if (OnAdventSkillObject != null)
        {
            OnAdventSkillObject.Invoke(summonSkillObject);
        }
        // The two-step callback fires only when the calling slot holds a skill and that skill is
        // TWOSTEP; the null check covers slots with no registered skill.
        UInt32 skillSlot = summonSkillObject.GetCallSkillSlot();
        BattleSkillParam param = this.GetSkill(skillSlot);
        if (param != null && param.GetSkillData().skillType == SKILL_TYPE.TWOSTEP && OnAdventTwoStepObject != null)
            OnAdventTwoStepObject(skillSlot);
    }


    /// <summary>
    /// Only raises the vanish callbacks, using the same slot and TWOSTEP test as
    /// AddSummonSkillObject. It neither removes the object from its list nor calls RequestRemove;
    /// its callers do that.
    /// </summary>
    private void VanishSummonSkillObject(AIPlayerSummonBase summonSkillObject)
    {
        if (OnVanishSkillObject != null)
        {
            OnVanishSkillObject.Invoke(summonSkillObject);
        }
        UInt32 skillSlot = summonSkillObject.GetCallSkillSlot();
        BattleSkillParam param = this.GetSkill(skillSlot);
        if (param != null && param.GetSkillData().skillType == SKILL_TYPE.TWOSTEP && OnVanishTwoStepObject != null)
            OnVanishTwoStepObject(skillSlot);
    }

    /// <summary> スキル発生物をAttackerから削除する </summary>
    public void RemoveSummonSkillObject(AIPlayerSummonBase summonSkillObject)
    {
        // An object whose AIName has no list is ignored entirely, so no vanish callbacks are
        // raised for it.
        var pair = summonSkillObjectList.FirstOrDefault(obj => obj.Key.Equals(summonSkillObject.AIName));
        if (default(KeyValuePair<string, List<AIPlayerSummonBase>>).Equals(pair))
        {
            return;
        }
        VanishSummonSkillObject(summonSkillObject);
        pair.Value.Remove(summonSkillObject);
    }

    /// <summary>スキル発生物全消し</summary>
    public void RemoveAllSummonSkillObject()
    {
        // Each object is vanished and then asked to remove itself. Clear runs after both loops
        // because changing the dictionary while enumerating it would throw.
        foreach (var pair in summonSkillObjectList)
        {
            foreach (var obj in pair.Value)
            {
                this.VanishSummonSkillObject(obj);
                obj.RequestRemove();
            }
        }
        summonSkillObjectList.Clear();
    }

    /// <summary>身代わりのスキル発生物を返す</summary>
    public BattleData GetScapegoatSkillObject()
    {
        // Returns the battle data of the first summoned object whose mobData is flagged
        // owner_scapegoat, searching in dictionary enumeration order; objects without mobData are
        // skipped, and null means none qualifies.
        foreach (var pair in summonSkillObjectList)
        {
            foreach (var obj in pair.Value)
            {
                if (obj.battleData.mobData != null)
                {
                    if (obj.battleData.mobData.owner_scapegoat)
                    {
                        return obj.battleData;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>クールタイムを更新するか判定</summary>
    protected override bool CanUpdateCoolTime(uint slot, BattleSkillParam battleSkillParam)
    {
        // The base rule is checked first. The main skill and the extra skill must both allow the
        // update; if the slot has neither, the result stays true.
        if (!base.CanUpdateCoolTime(slot, battleSkillParam))
        {
            return false;
        }
        bool can = true;
        if (battleSkillParam.ExistSkill)
        {
            can = CanUpdateCoolTime(slot, battleSkillParam.GetSkillData());
        }
        if (battleSkillParam.ExistExSkill)
        {
            can = can && CanUpdateCoolTime(slot, battleSkillParam.GetExSkillData());
        }
        return can;
    }

    /// <summary>クールタイムを更新するか判定</summary>
    private bool CanUpdateCoolTime(uint slot, SKILL_DATA skillData)
    {
        // Blocks cool time progress in two cases. A TWOSTEP skill does not progress while a
        // summoned object for this slot is alive. A FAST_CAST skill does not progress while that
        // same skill data is the one being executed.
        SKILL_TYPE type = skillData.skillType;

        // スキル発生物が存在する場合はクールタイム省略
        if (type == SKILL_TYPE.TWOSTEP && IsExistSkillSlotObjectFromSlot(slot))
        {
            return false;
        }
        // 技発動中はクールタイム省略
        Griffon.ObjectState.SkillAction action = GetActiveSkillAction();
        if (type == SKILL_TYPE.FAST_CAST && action != null)
        {
            SKILL_DATA activeSkillData = action.AttackParam.SkillData;
            if (activeSkillData == skillData)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary> 現在発動しているスキルアクションを返す</summary>
    public Griffon.ObjectState.SkillAction GetActiveSkillAction()
    {
        // アクティブステートがスキルステートでなければ戻る
        if (this.StateCtrl.GetActiveState() != Griffon.ObjectState.OBJECT_STATE.SP_ATK)
        {
            // Only the SP_ATK state carries a skill action; any other active state yields null,
            // which CanUpdateCoolTime treats as no skill being executed.
            return null;
        }

        // セットされているアクションを返す
        Griffon.ObjectState.SkillAttack stateObj = (Griffon.ObjectState.SkillAttack)this.StateCtrl.m_ActiveState;
        // In the SP_ATK state the active state object is cast directly to SkillAttack.
        return stateObj.GetSkill().GetSkillAction();
    }

    /// <summary>スロットのスキル発生物が存在するか判定</summary>
    public bool IsExistSkillSlotObjectFromSlot(uint slot)
    {
        // True when any AIName list contains an object whose calling skill slot equals the given
        // slot.
        return summonSkillObjectList.Any(arg =>
            arg.Value.Exists(obj => obj.GetCallSkillSlot() == slot));
    }

    /// <summary>スロットからスキル発生物発動</summary>
    public void FireSkillSlotObjectFromSlot(uint slot)
    {
        // The object found by Find serves as the predicate result through its implicit conversion
        // to bool, so the first AIName list containing an object for the slot is chosen.
        var pair = summonSkillObjectList
            .FirstOrDefault(list => list.Value.Find(obj => obj.GetCallSkillSlot() == slot));
        if (default(KeyValuePair<string, List<AIPlayerSummonBase>>).Equals(pair))
        {
            return;
        }
        // Fires every object in the chosen AIName list, including any whose calling slot differs
        // from the given one.
        foreach (var obj in pair.Value)
        {
            obj.RequestFireSkill();
        }
    }

    /// <summary>
    /// プレイヤーとしての初期化
    /// </summary>
    /// <param name="objectType">オブジェクトタイプ</param>
    /// <param name="playerInfo">プレイヤー情報</param>
    public void Initialize(ObjectType objectType, playerinformation playerInfo)
    {
        // プレイヤー情報を設定
        this.Job = (JOB)playerInfo.avatar.avatar[(int)avatar_info_type.JOB];
        // A missing job entry is logged but does not stop initialization; MoveSpeed then falls
        // back to 3.
        JobData jobBaseData = JobTableHelper.GetJobData(this.Job.Value);
        if (jobBaseData == null)
        {
            Logger.Error("JobData Not found : " + (int)this.Job);
        }

        this.Name = playerInfo.personaldata.name;
        this.JobCategory = this.Job.Value.JobCategory();
        this.MoveSpeed = null != jobBaseData ? jobBaseData.MoveSpeed : 3;
        this.IdleActionID = PlayerInformationExtensions.IDLE_ACTION_ID;
        this.MoveActionID = PlayerInformationExtensions.MOVE_ACTION_ID;
        this.ObjectType = objectType;
        this.TeamId = playerInfo.baseinfo.teamid;
        this.Height = 1.6f;
        this.UIHeight = 1.6f;
        this.PlayerID = playerInfo.objectid;
        this.BodyRadius = 0.5f;
        this.FxScale = 1.0f;
        this.Weight = PlayerWeight;

        // This sets HP, PlayerInformation and prefixCache. It must come before the ex-normal
        // prefix lookup and the status, item and resistance steps below, which all read them.
        this.UpdatePlayerInfo(ref playerInfo);

        // デフォルト装備で登録
        uint skillSlotNow = 0;
        // The normal attack skills are the defaults for the job and fill slots from 0 upward.
        var normalSkills = CharacterInfoExtensions.GetNormalAttackSkill((JOB)playerInfo.avatar.avatar[(int)avatar_info_type.JOB]);

        // エクストラ通常スキルの確認
        uint skillId;
        int skillLevel;
        // Reset first so that a call without normal skills leaves no earlier prefix behind.
        ExNormalSkillParam = null;
        if (normalSkills.Count > 0)
        {
            // Only the first normal skill's ID is used to look up the ex-normal prefix.
            GetSkillIDAndLevel(normalSkills[0], out skillId, out skillLevel);
            ExNormalSkillParam
                = PlayerInformationExtensions.GetExNormalSkillPrefix(playerInfo, skillId, prefixCache);
        }

        if (ExNormalSkillParam != null)
        {
            // With ADMIX_SKILL, each nonzero normal skill is replaced in its own slot by the
            // converted ex skill. Zero entries leave their slot unset but still advance the
            // counter, so [a,0,c] fills slots 0 and 2. Prefix groups other than the two handled
            // here register no normal skills.
            if (ExNormalSkillParam.prefixGroup == PREFIX_GROUP.ADMIX_SKILL)
            {
                // アドマイムスキル
                foreach (var skill in normalSkills)
                {
                    if (skill != 0)
                    {
                        SetUseSkill(skillSlotNow,
                            ConvertToContinuousExNormalSkillID(
                                (uint)
                                    ExNormalSkillParam.effectValueInt,
                                skillSlotNow),
                            0);

                    }
                    ++skillSlotNow;
                }
            }
            else if (ExNormalSkillParam.prefixGroup == PREFIX_GROUP.CANCEL_CONTINUE)
            {
                // コンティニュースキル
                foreach (var skill in normalSkills)
                {
                    // With CANCEL_CONTINUE, the original skill keeps slot n and its continuous ex
                    // skill goes to slot n+5, so the skill in slot 1 gets its follow-up in slot 6.
                    if (skill != 0)
                    {
                        SetUseSkill(skillSlotNow, skill,
                            0);
                        SetUseSkill(skillSlotNow + 5,
                            ConvertToContinuousExNormalSkillID(
                                (uint)
                                    ExNormalSkillParam.effectValueInt,
                                skillSlotNow),
                            0);

                    }
                    ++skillSlotNow;
                }
            }
        }
        else
        {
            // Without an ex-normal prefix, every entry, zeros included, is registered in order
            // from slot 0.
            foreach (var skill in normalSkills)
            {
                SetUseSkill(skillSlotNow++, skill,
                    0);
            }
        }
        // When there are more than four entries, skills[4] to [7] are read as the third
        // SetUseSkill argument for skills[0] to [3], so eight entries are expected in that case.
        if (playerInfo.skills.Length > 4)
        {
            // エクストラスキルの確認
            GetSkillIDAndLevel(playerInfo.skills[0], out skillId, out skillLevel);
            // Only the first slotted skill is checked for an extra prefix.
            PrefixParam exPrefix = PlayerInformationExtensions.GetExGuardSkillPrefix(playerInfo, skillId, prefixCache);
            // エクストラスキルパラメータを増加
            if (exPrefix != null)
            {
                // ALTER_SKILL keeps skill 0 and takes the third argument from the prefix value.
                // ADD_ATTR uses the prefix value as the skill ID, with skills[4] as the third
                // argument. Any other group leaves SKILL01 unset.
                if (exPrefix.prefixGroup == PREFIX_GROUP.ALTER_SKILL)
                {
                    SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL01, playerInfo.skills[0], (uint)exPrefix.effectValueInt);
                }
                else if (exPrefix.prefixGroup == PREFIX_GROUP.ADD_ATTR)
                {
                    SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL01, (uint)exPrefix.effectValueInt, playerInfo.skills[4]);
                }
            }
            else
            {
                SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL01, playerInfo.skills[0], playerInfo.skills[4]);
            }
            SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL02, playerInfo.skills[1], playerInfo.skills[5]);
            SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL03, playerInfo.skills[2], playerInfo.skills[6]);
            SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL04, playerInfo.skills[3], playerInfo.skills[7]);
        }
        else
        {
            // With four or fewer entries, the first four are registered with a zero third
            // argument.
            SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL01, playerInfo.skills[0], 0);
            SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL02, playerInfo.skills[1], 0);
            SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL03, playerInfo.skills[2], 0);
            SetUseSkill(PlayerInformationExtensions.SkillArryNo.SKILL04, playerInfo.skills[3], 0);
        }

        // アイテム情報から計算したバトルパラメータのリミットを取得
        BattleParameterLimitData limit;
        // Only PvP-style modes cap parameters with table data chosen by this player's
        // ParameterLimitRank and job; other modes use a freshly constructed limit object.
        if (GameMainObject.GetInstance().IsPvPStyleMode)
        {
            DatabaseAsset asset = DatabaseAsset.GetInstance();
            uint ParameterLimitRank = Griffon.Models.PvPStandbyRound.Myself.ParameterLimitRank;
            limit = asset.GetBattleParameterLimitData(ParameterLimitRank, this.Job);
        }
        else
        {
            limit = new BattleParameterLimitData();
        }

        // The level table row for this job and level feeds UpdateStatus. The following steps run
        // in order, and each reads the PlayerInformation and prefixCache stored by
        // UpdatePlayerInfo above.
        LevelParamInfo info = LevelParamTableHelper.GetLevelParamInfo(this.Job.Value, playerInfo.baseinfo.level);

        // ステータスの反映と上限適用
        UpdateStatus(info, limit);

        // アイテムのパラメータを反映
        UpdateItemParameters(limit);

        // 属性値の補正値を初期化
        attributeProbability.Initialize(ref playerInfo, prefixCache);

        // 状態異常無効率を初期化
        InitializeConditionResistParams();
    }

    /// <summary>
    /// プレイヤーとしての初期化
    /// </summary>
    /// <param name="objectType">オブジェクトタイプ</param>
    /// <param name="playerData">プレイヤーデータ</param>
    public void Initialize(ObjectType objectType, Solleren.Griffon.Network.CharacterInfo playerData)
    {
        // プレイヤー情報を設定
        this.Job = (JOB)playerData.JobCode;
        // Like the playerinformation overload, a missing job entry is logged and MoveSpeed falls
        // back to 3.
        JobData jobBaseData = JobTableHelper.GetJobData(this.Job.Value);
        if (jobBaseData == null)
        {
            Logger.Error("JobBaseData Not found : " + (int)this.Job);
        }
        this.Name = playerData.Name;
        this.JobCategory = this.Job.Value.JobCategory();

        // HP starts full, at MaxHp.
        this.MaxHp = playerData.MaxHp;
        this.NowHp = playerData.MaxHp;

        this.MoveSpeed = null != jobBaseData ? jobBaseData.MoveSpeed : 3;
        this.IdleActionID = 0;
        this.MoveActionID = 10;
        this.ObjectType = objectType;
        // Unlike the other overload, the team, the idle and move action IDs and the player ID here
        // are fixed values or come straight from CharacterInfo.
        this.TeamId = -1;
        this.Height = 1.6f;
        this.UIHeight = 1.6f;
        this.PlayerID = (uint)playerData.Id;
        this.BodyRadius = 0.5f;
        this.FxScale = 1.0f;
        this.Weight = PlayerWeight;

        // デフォルト装備で登録
        uint skillSlotNow = 0;
        // Normal skills fill slots from 0 with no ex-normal prefix handling.
        var normalSkills = CharacterInfoExtensions.GetNormalAttackSkill(playerData);
        foreach (var skill in normalSkills)
        {
            this.SetUseSkill(skillSlotNow++, skill,
                0);
        }
        // The four skill slots go to slots 10 to 13 with a zero third argument; no extra-skill
        // prefixes are applied in this path.
        this.SetUseSkill(10, (uint)playerData.SkillSlot1, 0);
        this.SetUseSkill(11, (uint)playerData.SkillSlot2, 0);
        this.SetUseSkill(12, (uint)playerData.SkillSlot3, 0);
        this.SetUseSkill(13, (uint)playerData.SkillSlot4, 0);

        // No PvP lookup is made here; the limit is always a freshly constructed object.
        BattleParameterLimitData limit = new BattleParameterLimitData();
        LevelParamInfo info = LevelParamTableHelper.GetLevelParamInfo(this.Job.Value, playerData.Level);

        // ステータスの反映と上限適用
        this.UpdateStatus(info, limit);

        // アイテムのパラメータを反映
        this.UpdateItemParameters(limit);

        // 属性値の補正値を初期化
        playerinformation pInfomation = this.PlayerInformation;
        // A property cannot be passed by ref, so PlayerInformation is passed through a local.
        attributeProbability.Initialize(ref pInfomation, prefixCache);

        // 状態異常無効率を初期化
        InitializeConditionResistParams();
    }

    /// <summary>
    /// プレイヤー情報更新
    /// </summary>
    /// <param name="playerInfo">プレイヤー情報</param>
    public void UpdatePlayerInfo(ref playerinformation playerInfo)
    {
        // HP comes from baseinfo, narrowed from the protocol's unsigned values to int.
        this.MaxHp = (int)playerInfo.baseinfo.maxhp;
        this.NowHp = (int)playerInfo.baseinfo.hp;
        this.PlayerInformation = playerInfo;
        this.privateFlag.UpdatePrivateFlag(this.PlayerInformation.baseinfo.privateflag);
        // The cache is rebuilt after PlayerInformation is stored. Stats and item values are not
        // recomputed here, so a caller that changes equipment sees new values only after the
        // Initialize steps run again.
        this.prefixCache.Initialize(playerInfo.equip_item);
    }

    /// <summary>
    /// ステータス情報を更新
    /// </summary>
    private void UpdateStatus(LevelParamInfo info, BattleParameterLimitData limit)
    {
        // Each stat is the smaller of the computed value and its limit. Intelligence feeds
        // MagicAttack, and M_DEFENCE feeds MagicDefense.
        this.Strength = Mathf.Min((float)PlayerInformation.CalculateStatus(STATUS.STRENGTH, info, prefixCache), (float)limit.strength);
        this.MagicAttack = Mathf.Min((float)PlayerInformation.CalculateStatus(STATUS.INTELLIGENCE, info, prefixCache), (float)limit.m_attack);
        this.Vitality = Mathf.Min((float)PlayerInformation.CalculateStatus(STATUS.VITALITY, info, prefixCache), (float)limit.vitality);
        this.MagicDefense = Mathf.Min((float)PlayerInformation.CalculateStatus(STATUS.M_DEFENCE, info, prefixCache), (float)limit.m_defence);
        this.Dexterity = Mathf.Min((float)PlayerInformation.CalculateStatus(STATUS.DEXTERITY, info, prefixCache), (float)limit.dexterity);
        this.Agility = Mathf.Min((float)PlayerInformation.CalculateStatus(STATUS.AGILITY, info, prefixCache), (float)limit.agility);
        
        // 属性耐性を反映
        for (int index = 0; index < 7; ++index)
        {
            // Attribute resistances for indices 0 to 6 come from the player's items through the
            // prefix cache.
            SetResistanceAttribute(index, PlayerInformation.GetAttributeResistance(index, prefixCache));
        }
        
        // 物理ダメージ減衰率を取得
        this.PhysicalDamageReduce = Mathf.Clamp01(GetAllPrefixValue(PREFIX_GROUP.DAMAGE_REDUCE, 1) / 100.0f);
        //物理ダメージ減衰上限は30％
        this.PhysicalDamageReduce = 1.0f - Mathf.Min(0.3f, this.PhysicalDamageReduce);
        // 魔法ダメージ減衰率を取得
        this.MagicalDamageReduce = Mathf.Clamp01(GetAllPrefixValue(PREFIX_GROUP.DAMAGE_REDUCE, 2) / 100.0f);
        //魔法ダメージ減衰上限は30％
        this.MagicalDamageReduce = 1.0f - Mathf.Min(0.3f, this.MagicalDamageReduce);
        // HP割合ダメージ減衰率を取得
        this.HpRateDamageReduce = Mathf.Clamp01(GetAllPrefixValue(PREFIX_GROUP.DAMAGE_REDUCE, 9) / 100.0f);
        // The HP-rate reduction cap depends on job category: 0.20 for SOLDIER, 0.25 for WIZARD and
        // AMBUSHER, and 0 for every other category, which leaves those at no reduction.
        float hpDamageReductionLimit = 0.0f;
        switch (JobCategory)
        {
            case JOB_CATEGORY.SOLDIER:
                hpDamageReductionLimit = 0.20f;
                break;
            case JOB_CATEGORY.WIZARD:
                hpDamageReductionLimit = 0.25f;
                break;
            case JOB_CATEGORY.AMBUSHER:
                hpDamageReductionLimit = 0.25f;
                break;
            default:
                break;
        }
        // Stored as a damage multiplier. For a WIZARD with a prefix total of 30: 30/100 = 0.30,
        // capped at 0.25, giving 0.75. The physical and magical reductions above follow the same
        // shape with a 0.3 cap, so a total of 45 gives 1 - 0.3 = 0.7.
        this.HpRateDamageReduce = 1.0f - Mathf.Min(this.HpRateDamageReduce, hpDamageReductionLimit);
        //ザコ特攻リジェクト上限は30％
        this.CreepDamageReduce = Mathf.Clamp01(GetAllPrefixValue(PREFIX_GROUP.MOB_REJECT_DAMAGE_TYPE, 0) / 100.0f);
        // Unlike the three reductions above, this one is stored as the rate itself rather than
        // inverted. A total of 50 gives 0.5, which is capped to 0.3.
        this.CreepDamageReduce = Mathf.Min(0.3f, this.CreepDamageReduce);
    }

    /// <summary>
    /// アイテム情報を元に、パラメータを反映
    /// </summary>
    private void UpdateItemParameters(GriffonData.BattleParameterLimitData limit)
    {
        // 装備情報から計算したアイテムのバトルパラメータを取得
        playerinformation pInfomation = PlayerInformation;
        // The item battle parameters are computed once and shared by all twelve value calculations
        // below.
        ItemBattleParameter[] ibp = pInfomation.GetItemBattleParameters();

        // The visible values are capped by the main_* limits.
        visibleWeaponAttack = Mathf.Min((float)pInfomation.GetVisibleWeaponAttack(ibp, prefixCache), (float)limit.main_atk);
        visibleWeaponAccuracy = Mathf.Min((float)pInfomation.GetVisibleWeaponAccuracy(ibp, prefixCache), (float)limit.main_hit);
        visibleWeaponMagicAttack = Mathf.Min((float)pInfomation.GetVisibleWeaponMagicAttack(ibp, prefixCache), (float)limit.main_matk);
        visibleArmorDefence = Mathf.Min((float)pInfomation.GetVisibleArmorDefence(ibp, prefixCache), (float)limit.main_def);
        visibleArmorMagicDefence = Mathf.Min((float)pInfomation.GetVisibleArmorMagicDefence(ibp, prefixCache), (float)limit.main_mdef);
        visibleArmorEvasion = Mathf.Min((float)pInfomation.GetVisibleArmorEvasion(ibp, prefixCache), (float)limit.main_avoid);

        // The hidden values are capped by the sub_* limits.
        invisibleWeaponAttack = Mathf.Min((float)pInfomation.GetInvisibleWeaponAttack(ibp, prefixCache), (float)limit.sub_atk);
        invisibleWeaponAccuracy = Mathf.Min((float)pInfomation.GetInvisibleWeaponAccuracy(ibp, prefixCache), (float)limit.sub_hit);
        invisibleWeaponMagicAttack = Mathf.Min((float)pInfomation.GetInvisibleWeaponMagicAttack(ibp, prefixCache), (float)limit.sub_matk);
        invisibleArmorDefence = Mathf.Min((float)pInfomation.GetInvisibleArmorDefence(ibp, prefixCache), (float)limit.sub_def);
        invisibleArmorMagicDefence = Mathf.Min((float)pInfomation.GetInvisibleArmorMagicDefence(ibp, prefixCache), (float)limit.sub_mdef);
        invisibleArmorEvasion = Mathf.Min((float)pInfomation.GetInvisibleArmorEvasion(ibp, prefixCache), (float)limit.sub_avoid);
    }

    /// <summary>
    /// 武器攻撃力を取得(外見用)
    /// </summary>
    public float GetVisibleWeaponAttack(BattleData target)
    {
        // The base rise multiplier is combined additively with the others: each extra factor adds
        // only its part above 1.0, so 1.2 and 1.1 give 1.3 rather than 1.32.
        float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK);
        // The VS_PLAYER rise applies to every target that is not a building, mobs included.
        if (!target.IsBuilding)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK_VS_PLAYER) - 1.0f);
        }
        // Non-building mobs add the VS_MONSTER rise, and other non-building targets add
        // VS_BOSS_MONSTER; a building gets only the base rise.
        if (!target.IsBuilding)
        {
            if (target.IsMob)
            {
                later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK_VS_MONSTER) - 1.0f);
            }
            else
            {
                later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK_VS_BOSS_MONSTER) - 1.0f);
            }
        }

        return this.visibleWeaponAttack * later;
    }

    /// <summary>
    /// 武器命中値を取得(外見用)
    /// </summary>
    public float GetVisibleWeaponAccuracy(BattleData target)
    {
        float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_HIT_RATE);
        if (!target.IsBuilding)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_HIT_RATE_VS_PLAYER) - 1.0f);
        }
        // Visible accuracy never drops below 5, however low the multiplier; the hidden accuracy
        // has no such floor.
        return Mathf.Max(5, (this.visibleWeaponAccuracy * later));
    }

    /// <summary>
    /// 武器魔法攻撃力を取得(外見用)
    /// </summary>
    public float GetVisibleWeaponMagicAttack(BattleData target)
    {
        float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK);
        if (!target.IsBuilding)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK_VS_PLAYER) - 1.0f);
        }
        // Unlike the attack getters, this choice is not limited to non-building targets, so a
        // building that is not a mob adds the VS_BOSS_MONSTER rise.
        if (target.IsMob)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK_VS_MONSTER) - 1.0f);
        }
        else
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK_VS_BOSS_MONSTER) - 1.0f);
        }

        return this.visibleWeaponMagicAttack * later;
    }

    /// <summary>
    /// 防具物理防御力を取得(外見用)
    /// </summary>
    public float VisibleArmorDefence
    {
        // Defence uses only the general rise, with no target-dependent terms.
        get
        {
            // スキル反映値
            float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_DEF);

            // 反映結果値を返す
            return this.visibleArmorDefence * later;
        }
    }

    /// <summary>
    /// 防具魔法防御力を取得(外見用)
    /// </summary>
    public float VisibleArmorMagicDefence
    {
        // Uses only the general magic defence rise, independent of any target.
        get
        {
            // スキル反映値
            float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_DEF);

            // 反映結果値を返す
            return this.visibleArmorMagicDefence * later;
        }
    }

    /// <summary>
    /// 防具回避値を取得(外見用)
    /// </summary>
    public float VisibleArmorEvasion
    {
        // Uses only the general evasion rise.
        get
        {
            // スキル反映値
            float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_AVOID);

            // 反映結果値を返す
            return this.visibleArmorEvasion * later;
        }
    }

    /// <summary>
    /// 武器攻撃力を取得
    /// </summary>
    public float GetInvisibleWeaponAttack(BattleData target)
    {
        // Same multiplier rules as GetVisibleWeaponAttack, applied to the hidden stored value.
        float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK);
        if (!target.IsBuilding)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK_VS_PLAYER) - 1.0f);
        }
        if (!target.IsBuilding)
        {
            if (target.IsMob)
            {
                later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK_VS_MONSTER) - 1.0f);
            }
            else
            {
                later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_ATK_VS_BOSS_MONSTER) - 1.0f);
            }
        }

        return this.invisibleWeaponAttack * later;
    }

    /// <summary>
    /// 武器命中値を取得
    /// </summary>
    public float GetInvisibleWeaponAccuracy(BattleData target)
    {
        // Same rules as the visible accuracy, but without the floor of 5.
        float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_HIT_RATE);
        if (!target.IsBuilding)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_HIT_RATE_VS_PLAYER) - 1.0f);
        }
        return this.invisibleWeaponAccuracy * later;
    }

    /// <summary>
    /// 武器魔法攻撃力を取得
    /// </summary>
    public float GetInvisibleWeaponMagicAttack(BattleData target)
    {
        // Same rules as GetVisibleWeaponMagicAttack, applied to the hidden stored value.
        float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK);
        if (!target.IsBuilding)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK_VS_PLAYER) - 1.0f);
        }
        if (target.IsMob)
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK_VS_MONSTER) - 1.0f);
        }
        else
        {
            later += (SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_ATK_VS_BOSS_MONSTER) - 1.0f);
        }

        return this.invisibleWeaponMagicAttack * later;
    }

    /// <summary>
    /// 防具物理防御力を取得
    /// </summary>
    public float InvisibleArmorDefence
    {
        // Same rule as VisibleArmorDefence, applied to the hidden stored value.
        get
        {
            // スキル反映値
            float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_DEF);

            // 反映結果値を返す
            return this.invisibleArmorDefence * later;
        }
    }

    /// <summary>
    /// 防具魔法防御力を取得
    /// </summary>
    public float InvisibleArmorMagicDefence
    {
        // Same rule as VisibleArmorMagicDefence, applied to the hidden stored value.
        get
        {
            // スキル反映値
            float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_MAGIC_DEF);

            // 反映結果値を返す
            return this.invisibleArmorMagicDefence * later;
        }
    }

    /// <summary>
    /// 防具回避値を取得
    /// </summary>
    public float InvisibleArmorEvasion
    {
        // Same rule as VisibleArmorEvasion, applied to the hidden stored value.
        get
        {
            // スキル反映値
            float later = SkillRiseParam(ConditionAction.INCREASE_MAIN_AVOID);

            // 反映結果値を返す
            return this.invisibleArmorEvasion * later;
        }
    }

    /// <summary>
    /// Slot kinds outside PLAYER_SKILL_SLOT. WING is not named elsewhere; its value is chosen
    /// here as PLAYER_SKILL_SLOT.MAX, the slot GetSkillSlotFromServerId gives for a skill that
    /// none of the player's slots holds.
    /// </summary>
    public enum SKILL_SLOT_TYPE
    {
        /// <summary>
        /// WING has the same integer value as PLAYER_SKILL_SLOT.MAX, so a slot number cast from
        /// either enum compares equal.
        /// </summary>
        WING = (int)PLAYER_SKILL_SLOT.MAX,
    }
}
