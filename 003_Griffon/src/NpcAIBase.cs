/*
 * Adds table-driven skill use and a retreat flag to an AI. Start looks up the character's row in
 * the mercenary AI table by job and battle level, preloads the action motion of every skill in
 * that row and subscribes to attack notifications; OnDestroy unsubscribes. ActivateSkill draws a
 * skill among those whose range covers the current target distance, weighted by the row's
 * probabilities. AttackNotify sets IsRetreat when the attacked object is a building, and it stays
 * set until ResetRetreat clears it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GriffonData;
using Griffon;
using Griffon.mission_protocol;
using Solleren.Griffon.Network;
using Game.Manager;


public class NpcAIBase : AIBase
{
    private MercenaryAiData npcAiData;

    public bool IsRetreat { get; private set; }

    public NpcAIBase()
    {
    }

    public override void Start()
    {
        //基本クラスのスタートを呼ぶ
        base.Start();
        if (battleData != null)
        {
            // battleData must be a PlayerBattleData here; the cast throws otherwise.
            int potentialLevel = (int)((PlayerBattleData)battleData).PlayerInformation.GetBattleLevel();
            npcAiData = MercenaryAiTableHelper.GetMercenaryAiData(battleData.Job.Value, potentialLevel);
            if (npcAiData == null)
	        {
		        Debug.LogWarning(string.Format("No entry in MercenaryAITable for job {0} potential {1}", battleData.Job, potentialLevel));
                // Returning here also skips the event subscription below.
                return;
	        }
            ActionController actionController = battleData.ActionCtrl;
            foreach (MercenaryAiData.SkillInformation skill in npcAiData.skillInformation)
            {
                foreach (SKILL_ACTION_DATA actionData in skill.skill.skillActions)
                {
                    actionController.LoadSkillActionMotion(actionData.actionId);
                }
            }
        }

        //イベント登録
        BattleObjectProtocolDispatcher objectProtocolDispatcher = CharaManager.GetInstance().ObjectProtocolDispatcher;
        // Paired with the removal in OnDestroy; removing a handler that was never added does
        // nothing.
        objectProtocolDispatcher.AttackNotifyEvent += AttackNotify;
    }

    public override void OnDestroy()
    {
        //イベント解除
        CharaManager charaManager = CharaManager.GetInstance();
        if (charaManager != null && charaManager.ObjectProtocolDispatcher != null)
        {
            charaManager.ObjectProtocolDispatcher.AttackNotifyEvent -= AttackNotify;
        }

        base.OnDestroy();
    }

    /// <summary>
    /// スキルを発動する
    /// </summary>
    protected void ActivateSkill()
    {
        SKILL_DATA skillData = GetRandomSkill();
        if (skillData != null)
        {
            SetActiveAction(new AISkillAttack(skillData));
            return;
        }
    }

    /// <summary>
    /// MercenaryAITableに設定されている確率計算に従ってランダムで抽選されたスキルを返す
    /// </summary>
    private SKILL_DATA GetRandomSkill()
    {
        // The distance is squared so that it can be compared directly with the table's squared
        // ranges.
        return GetRandomSkill(npcAiData, TargetDistance * TargetDistance);
    }

    public static SKILL_DATA GetRandomSkill(MercenaryAiData mercenaryAIData, float targetDistSqr)
    {
        int nInRangeProbability = 0;
        var skillRangeList = new List<MercenaryAiData.SkillInformation>();

        if (mercenaryAIData != null)
        {
            foreach (var skillInfo in mercenaryAIData.skillInformation)
            {
                // A skill qualifies when the target lies within its range; its probability serves
                // as a weight, not as a percentage.
                if (targetDistSqr <= skillInfo.distanceSqr)
                {
                    skillRangeList.Add(skillInfo);
                    nInRangeProbability += skillInfo.probability;
                }
            }
        }
        // Example: A in range with weight 30 and B with weight 70 give a total of 100; rand 0–29
        // picks A and 30–99 picks B, since the int overload excludes the upper bound.
        int rand = UnityEngine.Random.Range(0, nInRangeProbability);
        int prob = 0;

        if (mercenaryAIData != null)
        {
            foreach (var skillInfo in skillRangeList)
            {
                prob += skillInfo.probability;
                if (rand < prob)
                {
                    return skillInfo.skill;
                }
            }
        }
        // Reached when there is no data, when no skill is in range, or when every in-range weight
        // is 0.
        Logger.Warning("skill_distance_sqr(" + targetDistSqr + ") does not hit MercenaryAiTable.");
        return null;
    }

    public MercenaryAiData GetNpcAIData() { return npcAiData; }

    protected virtual void AttackNotify(attack_param_struct param)
    {
        // Every attack notification is checked, and only its receiver, looked up by object id,
        // decides the outcome.
        BattleData receiver = CharaManager.GetInstance().GetCharacterData(param.objectid);
        if (receiver == null)
        {
            return;
        }

        if (receiver.IsBuilding)
        {
            // 施設を攻撃したので退却
            IsRetreat = true;
        }
    }

    public void ResetRetreat()
    {
        IsRetreat = false;
    }
}
