/*
 * Looks up skill action rows by id and adds predicates that classify an action by its skillType,
 * targetType, trajectory or condition effect. Some predicates build on others. Single-hit reuses
 * the catch and target-only checks, and target-needed reuses target-only. GetHpRateAttack picks a
 * damage rate by job first, then by mob type, then a general default.
 */
using System.Collections.Generic;
using GriffonData;
using Solleren.Griffon.Network;

public static class SkillActionTableHelper
{
    public static SKILL_ACTION_DATA GetSkillActionData(uint id)
    {
        // A missing id logs an error and returns null, so callers must handle null.
        return GetSkillActionData(id, DatabaseAsset.GetInstance().Database.SkillActionTable);
    }
    private static SKILL_ACTION_DATA GetSkillActionData(uint id, Dictionary<uint, SKILL_ACTION_DATA> dataList)
    {
        SKILL_ACTION_DATA ret;
        if (dataList.TryGetValue(id, out ret))
        {
            return ret;
        }
        Logger.Error("SKILL_ACTION_DATA not Found : " + id);
        return null;
    }

    public static bool IsReferenceParent(this SKILL_ACTION_DATA skillActionData)
    {
        return skillActionData.referenceToParent;
    }

    /// <summary>
    /// ターゲット指定が必要か
    /// </summary>
    public static bool IsNeedTargetSkill(this SKILL_ACTION_DATA skillActionData)
    {
        //対象指定のルール
        if (skillActionData.IsTargetOnly()){
            return true;
        }
        //MEMO//ターゲット指定のスキルタイプ
        if (skillActionData.skillType == SKILL_ACTION_TYPE.TAGET_BUSTER_CALL){
            // The checks run in order and the first one that holds returns true: target-only, then
            // the buster-call type, then the self-designated trajectory.
            return true;
        }
        //MEMO//ターゲット指定の弾道
        if (skillActionData.trajectory == BULLET_TRAJECTORY_TYPE.BBT_SELF_DESIGNATED)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 対象指定スキルかどうか
    /// </summary>
    public static bool IsTargetOnly(this SKILL_ACTION_DATA skillActionData)
    {
        // An action with no targetType is never target-only.
        if (!skillActionData.targetType.HasValue) return false;
        return skillActionData.targetType.Value == TARGET_TYPE.T_ONLY;
    }

    /// <summary>
    /// 発動条件が遅延実行系のスキルかどうか
    /// </summary>
    public static bool IsConditionDelayExecute(this SKILL_ACTION_DATA skillActionData)
    {
        // Six condition types, damage taken or given being over, under or at a ratio, return true;
        // every other type returns false.
        switch (skillActionData.conditionEffectType)
        {
            case EFFECT_TYPE.DAMAGE_AMOUNT_OVER:
            case EFFECT_TYPE.DAMAGE_AMOUNT_LESS:
            case EFFECT_TYPE.DAMAGE_AMOUNT_RATIO:
            case EFFECT_TYPE.GIVEN_DAMAGE_AMOUNT_OVER:
            case EFFECT_TYPE.GIVEN_DAMAGE_AMOUNT_LESS:
            case EFFECT_TYPE.GIVEN_DAMAGE_AMOUNT_RATIO:
                return true;
        }
        return false;
    }

    /// <summary>
    /// HP割合攻撃で使用するダメージ計算率を取得する
    /// </summary>
    public static float GetHpRateAttack(this SKILL_ACTION_DATA skillActionData, JOB? job, MOB_TYPE? mobType)
    {
        // The job takes precedence over the mob type. An unlisted job logs a warning and falls
        // through to the mob type, then to hpRateAttackOther. For example, no job with SUPER_CREEP
        // gives hpRateAttackSuperCreep, and no job with no mob type gives hpRateAttackOther.
        if (job.HasValue)
        {
            switch (job.Value)
            {
                case JOB.WARRIOR:
                    return skillActionData.hpRateAttackWarrior;
                case JOB.SWORDMASTER:
                    return skillActionData.hpRateAttackSwordMaster;
                case JOB.PALADIN:
                    return skillActionData.hpRateAttackPaladin;
                case JOB.BERSERKER:
                    return skillActionData.hpRateAttackBerserker;

                case JOB.FIGHTER:
                    return skillActionData.hpRateAttackFighter;
                case JOB.MONK:
                    return skillActionData.hpRateAttackMonk;
                case JOB.ASSASSIN:
                    return skillActionData.hpRateAttackAssasin;
                case JOB.NINJA:
                    return skillActionData.hpRateAttackNinja;

                case JOB.MAGICIAN:
                    return skillActionData.hpRateAttackMagician;
                case JOB.WARLOCK:
                    return skillActionData.hpRateAttackWarlock;
                case JOB.WIZARD:
                    return skillActionData.hpRateAttackWizard;
                case JOB.ALCHEMIST:
                    return skillActionData.hpRateAttackAlchemist;
                default:
                    Logger.Warning("unknown job:" + job.Value);
                    break;
            }
        }

        if (mobType.HasValue)
        {
            // A mob type outside these four falls silently to hpRateAttackOther.
            switch (mobType.Value)
            {
                case MOB_TYPE.MELEE_CREEP:
                    return skillActionData.hpRateAttackMeleeCreep;
                case MOB_TYPE.CASTER_CREEP:
                    return skillActionData.hpRateAttackCasterCreep;
                case MOB_TYPE.SUPER_CREEP:
                    return skillActionData.hpRateAttackSuperCreep;
                case MOB_TYPE.ATTRIBUTE_CREEP:
                    return skillActionData.hpRateAttackAttributeCreep;
            }
        }

        return skillActionData.hpRateAttackOther;
    }

    /// <summary>
    /// つかみ技か
    /// </summary>
    public static bool IsCatchSkill(this SKILL_ACTION_DATA skillActionData)
    {
        // Grab, grab cancel, pull and counter all count as catch skills.
        if (skillActionData.skillType == SKILL_ACTION_TYPE.GRAPP ||
            skillActionData.skillType == SKILL_ACTION_TYPE.GRAPP_CANCEL ||
            skillActionData.skillType == SKILL_ACTION_TYPE.PULL ||
            skillActionData.skillType == SKILL_ACTION_TYPE.COUNTER)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 一撃で倒すタイプのスキルアクションかどうか
    /// </summary>
    public static bool IsSingleHitSkill(this SKILL_ACTION_DATA skillActionData)
    {
        //つかみ
        if (skillActionData.IsCatchSkill())
        {
            return true;
        }
        //対象指定スキル//MEMO//対象指定スキルは一撃と定義
        if (skillActionData.IsTargetOnly())
        {
            return true;
        }

        // Actions that need a target only because of the buster-call type or the self-designated
        // trajectory are not single-hit.
        return false;
    }

    public static bool IsPressedSkill(this SKILL_ACTION_DATA skillActionData)
    {
        return skillActionData.skillType == SKILL_ACTION_TYPE.PRESSED;
    }

    public static bool IsChargePressedSkill(this SKILL_ACTION_DATA skillActionData)
    {
        return skillActionData.skillType == SKILL_ACTION_TYPE.CHARGE_PRESSED;
    }

    public static bool IsSecondarySkill(this SKILL_ACTION_DATA skillActionData)
    {
        return skillActionData.skillType == SKILL_ACTION_TYPE.SELF_EXTEND;
    }

    public static bool ExistExtendSkillAction(this SKILL_ACTION_DATA skillActionData)
    {
        // This test is the same one GetExtendSkillAction uses, so a true result means that method
        // returns a non-zero id.
        if (skillActionData.skillType == SKILL_ACTION_TYPE.EXTEND_ATTACK)
        {
            return true;
        }
        return false;
    }
    public static uint GetExtendSkillAction(this SKILL_ACTION_DATA skillActionData)
    {
        if (skillActionData.skillType == SKILL_ACTION_TYPE.EXTEND_ATTACK)
        {
            // The follow-up action id is the action's own id plus 10000, so action 1234 extends to
            // 11234. Any non-extend action returns 0.
            return skillActionData.actionId + 10000;
        }
        return 0;
    }
    public static bool IsPutinSkillAction(this SKILL_ACTION_DATA skillActionData)
    {
        // Both delayed actions and put-in-box actions count.
        return skillActionData.skillType == SKILL_ACTION_TYPE.DELAYED_ACTION ||
               skillActionData.skillType == SKILL_ACTION_TYPE.PUTIN_BOX;
    }
}
