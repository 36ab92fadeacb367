/*
 * Tracks the interrupt (putin) conditions this character currently applies and reports changes to
 * the server. UpdatePutinSkillHits acts only while this object is under local control. It collects
 * the putin skills listed for the character and sends one add message for those whose condition
 * triggers. It then sends one remove message for previously recorded conditions whose id no longer
 * appears among that list's condition ids. Triggered entries are staged in a reusable pool of
 * PutinConditionInfo objects, then copied into GeneratedPutinConditionList, the list HitController
 * exposes.
 */
using Griffon;
using GriffonData;
using Griffon.mission_protocol;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HitPutinConditionController
{
    // 割り込みコンディション相當の manager
    public class PutinConditionInfo
    {
        /// <summary>
        /// Snapshot of one applied condition: the condition data and the BattleData that owns the
        /// putin skill.
        /// </summary>
        public PutinConditionInfo(PutinSkillController putinCtrl)
        {
            Setup(putinCtrl);
        }
        /// <summary>
        /// Copies the references into a new object, so the recorded entry is unaffected when the
        /// pool object it came from is cleared or set up again.
        /// </summary>
        public PutinConditionInfo(PutinConditionInfo putinInfo)
        {
            this.Condition = putinInfo.Condition;
            this.Owner = putinInfo.Owner;
        }

        /// <summary>
        /// ConditionID dereferences Condition, so read it only while IsValid. OwnerId instead falls
        /// back to 0 when there is no owner.
        /// </summary>
        public uint ConditionID { get { return this.Condition.id; } }
        public BattleData Owner { get; private set; }
        public uint OwnerId { get { return this.Owner != null ? this.Owner.ObjectID : 0u; } }
        public ConditionData Condition { get; private set; }
        public bool IsValid { get { return this.Condition != null; } }

        public void Setup(PutinSkillController putinCtrl)
        {
            Condition = putinCtrl.SkillActionData.condition.data;
            Owner = putinCtrl.battleData;
        }

        /// <summary>
        /// Clearing makes IsValid false, and the pool uses this as its end marker.
        /// </summary>
        public void Clear()
        {
            Condition = null;
            Owner = null;
        }

        public bool IsExistCondition(ConditionAction condition_action)
        {
            if (Condition == null)
            {
                return false;
            }

            return Condition.conditions.Exists((obj) =>
            {
                return obj.actionType == condition_action;
            });
        }
    }

	private BattleData	battleData;

    /// <summary>
    /// Reusable staging pool. Entries from 0 up to the number triggered in the current call are
    /// valid, and the rest are cleared.
    /// </summary>
    private List<PutinConditionInfo> newGenerateConditionPutinInfos = new List<PutinConditionInfo>();

    public HitPutinConditionController(BattleData owner)
    {
        this.battleData = owner;
        this.GeneratedPutinConditionList = new List<PutinConditionInfo>();
    }

    public List<PutinConditionInfo> GeneratedPutinConditionList { get; private set; }

    public void Clear()
    {
        GeneratedPutinConditionList.Clear();
    }

    public void UpdatePutinSkillHits()
    {
        // 自操作担当でなかったら何もしない
        if (!CharaManager.GetInstance().IsUnderControl(battleData.ObjectID))
        {
            return;
        }

        // The as cast yields null when the returned collection is not a List. That case is handled
        // like an empty list, so every recorded condition is reported as removed.
        List<PutinSkillController> generatedPutinList = PutinSkillController.GetPutinSkillList(battleData) as List<PutinSkillController>;
        List<battle_condition_struct> appliedList = new List<battle_condition_struct>();

        // Every pooled entry is cleared first, so only entries set up below remain valid.
        newGenerateConditionPutinInfos.ForEach((item) => item.Clear());

        if (generatedPutinList != null && generatedPutinList.Count > 0)
        {
            // 今割り込んでいる情報の管理
            int index = 0;
            foreach (PutinSkillController putinCtrl in generatedPutinList)
            {
                SkillActionDataCondition condition = putinCtrl.SkillActionData.condition;

                // Only the first putin per condition id is considered in one call.
                if( appliedList.Exists((battle_condition_struct newCond) => newCond.master_condtion_id == condition.id))
                {
                    // 出力済みのものは除外
                    continue;
                }

                // 割り込み判定
                if (battleData.ConditionCtrl.IsSkillAbnormalStatusFire(condition, putinCtrl.battleData))
                {
                    // The add request carries limit, built from GameTime.Now and the putin's
                    // TimeLimit and converted to server time.
                    GameTime limit = GameTime.Now;
                    limit.AddSeconds(putinCtrl.TimeLimit);

                    battle_condition_struct SVCond;
                    MakePutinCondistionForServer(out SVCond, putinCtrl.GetOwnerUID(), putinCtrl.SkillConditionData, limit.ConvertToServerTime());

                    // appliedList is rebuilt on every call, so a condition that keeps triggering
                    // is included in each add message, not just the first.
                    appliedList.Add(SVCond);
                    // 今回割り込んだ状態を記録
                    if (index < newGenerateConditionPutinInfos.Count)
                    {
                        // Reuses an existing pool slot when one is available, otherwise grows the
                        // pool. index counts only triggered putins, which keeps the valid entries
                        // contiguous.
                        newGenerateConditionPutinInfos[index].Setup(putinCtrl);
                    }
                    else
                    {
                        newGenerateConditionPutinInfos.Add(new PutinConditionInfo(putinCtrl));
                    }
                    index++;
                }
            }

            // 条件が追加されたので送信処理
            if (appliedList.Count > 0)
            {
            	// Sends one message for all conditions added in this call.
            	battleData.NetworkSkillCtrl.onSendConditionAdd(battleData.ObjectID, appliedList);
            }
        }

        // 最後に付与した条件が残っていたら差分を送る
        List<battle_condition_struct> removeList = new List<battle_condition_struct>();
        if (GeneratedPutinConditionList.Count > 0)
        {
            GameTime curTime = GameTime.Now;
            foreach (var lastGeneratedCtrl in GeneratedPutinConditionList)
            {
                uint lastId = lastGeneratedCtrl.ConditionID;
                // 前回を含まない標的は削除リストに追加
                if (generatedPutinList == null || !generatedPutinList.Exists((obj) => obj.SkillActionData.condition.id == lastId))
                {
                    battle_condition_struct sv_cond;
                    // Removals are stamped with the current server time instead of an expiry.
                    MakePutinCondistionForServer(out sv_cond, lastGeneratedCtrl.OwnerId, lastGeneratedCtrl.Condition, curTime.ConvertToServerTime());

                    removeList.Add(sv_cond);
                }
            }

            // サーバに送信
            if (removeList.Count > 0)
            {
                battleData.NetworkSkillCtrl.onSendConditionRemove(battleData.ObjectID, removeList);
            }
        }

        foreach (var generateItem in newGenerateConditionPutinInfos)
        {
            // Valid entries sit at the front of the pool, so the first cleared entry ends the
            // scan.
            if(generateItem.IsValid == false) { break; }
            
            // Conditions already recorded are not added twice. The copy keeps the record intact
            // when the pool is reset on the next call.
            if(!GeneratedPutinConditionList.Exists((item) => item.ConditionID == generateItem.ConditionID))
            {                
                GeneratedPutinConditionList.Add(new PutinConditionInfo(generateItem));
            }
        }
        foreach (var removeItem in removeList)
        {
            // Removals are applied after additions and match by condition id.
            GeneratedPutinConditionList.RemoveAll((item) => item.ConditionID == removeItem.master_condtion_id);
        }
    }

    private void MakePutinCondistionForServer(out battle_condition_struct SVCond, uint ownerId, ConditionData cond, ulong condTime)
    {
        SVCond = new battle_condition_struct();
        // For a condition with the INTERRUPT_CASTER action the owner is sent as 0; otherwise the
        // putin owner's ID is sent.
        SVCond.ownerobjectid = (uint)(IsPutinHoldOwnerCondition(cond) ? 0 : ownerId);
        SVCond.master_condtion_id = cond.id;
        SVCond.time = condTime;
    }

    private bool IsPutinHoldOwnerCondition(ConditionData condition)
    {
        return ConditionTableHelper.HasConditionAction(condition, ConditionAction.INTERRUPT_CASTER);
    }
}
