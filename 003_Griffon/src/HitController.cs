/*
 * Turns attack-collider overlaps into damage data and delivers it once per frame. requestAttack
 * stores the current attack, onCollisionAppear arms a pooled box collider for it, and eraseAttack
 * drops the attack and clears every collider. Update scans each collider's entered targets,
 * filters them, and queues a DAMAGE_DATA for each accepted hit into m_frameDamageDataList. It also
 * fires the attacker's self condition once per attack and requests hit stop. LateUpdate then sends
 * each queued entry to the network controller when one exists, applies it to the target locally,
 * raises OnAttackHit and empties the list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using Griffon;
using DAMAGE_DATA = GriffonData.DAMAGE_DATA;



public class HitController : MonoBehaviour
{
    /// <summary>
    /// RequestAddDamage passes these options down to GenerateDamageData. isClutch becomes
    /// DAMAGE_DATA.isCatch, and a non-zero prioritizedAttackerID replaces the generating object's
    /// own ID as attackerUID.
    /// </summary>
    private struct DamageDataGenerationParam
    {
        public uint prioritizedAttackerID;
        public bool isClutch;


        //初期化用のインスタンスを作る
        public static DamageDataGenerationParam NewInstance()
        {
            DamageDataGenerationParam param;
            param.isClutch = false;
            param.prioritizedAttackerID = 0;            
            return param;
        }
    }
    /// <summary>
    /// Collider ID used when onCollisionAppear is called while no attack with SkillActionData is
    /// set.
    /// </summary>
    private const int SingleUseAttackID = 1;
    private Griffon.ObjectState.SkillAction nowSkillAction = null;
    private AttackParameter nowAttackParam = null;

    //ダメージデータ発行関連
    private List<DAMAGE_DATA> m_frameDamageDataList = new List<DAMAGE_DATA>();
    /// <summary>
    /// Pool of attack box colliders on this object. An entry is reused while inactive rather than
    /// removed, and OnDestroy destroys the game objects of all entries.
    /// </summary>
    private List<AttackCollisionComponent> attackCollisionList = new List<AttackCollisionComponent>();
    /// <summary>
    /// This forwards to the putin controller's list, so reading it before Start has created
    /// hitPutinControl throws.
    /// </summary>
    public List<HitPutinConditionController.PutinConditionInfo> GeneratedPutinConditionList { get { return hitPutinControl.GeneratedPutinConditionList; } }

    //自身用
    private uint m_UID;
    private BattleData m_myBattleData;
    private CRITERION_TYPE m_criterionType;

    //攻撃対象側が生成したときに呼ばれる
    public Action<DAMAGE_DATA> OnAttackHit;
    /// <summary>
    /// For a catching hit only one of these fires: OnClutchHit when it is set, otherwise
    /// OnSwallowHit.
    /// </summary>
    public Action<BattleData> OnClutchHit;
    public Action<BattleData> OnSwallowHit;

    private CameraEffectComponent m_cameraEffect = null;

    /// <summary>
    /// Vibration to play on the next accepted hit that involves the local player's object. It is
    /// reset to NONE after playing once.
    /// </summary>
    public VIBRATION_TYPE m_hitVibrationType = VIBRATION_TYPE.NONE;
    private ActionController actionController;
    private bool isSkillSuperArmorActive = false;   //スキル発動時に、発動させたいスーパーアーマーがあったか

    private AttackCollisionComponent AddAttackCollision()
    {
        // AddAttackBoxCollision may return null, and in that case nothing is added to the pool.
        var attackCollisionComponent = AttackCollisionComponent.AddAttackBoxCollision(gameObject);
        if (attackCollisionComponent != null)
        {
            attackCollisionList.Add(attackCollisionComponent);
        }
        return attackCollisionComponent;
    }

    private AttackCollisionComponent GetEmptyCollider()
    {
        // Reuses the first inactive collider in list order. A new one is created only when every
        // pooled collider is active.
        foreach (AttackCollisionComponent attackCollision in attackCollisionList)
        {
            if (!attackCollision.IsActive())
            {
                return attackCollision;
            }
        }

        return AddAttackCollision();
    }


    private void ClearCollider(int id)
    {
        foreach (AttackCollisionComponent attackCollision in attackCollisionList)
        {
            if (attackCollision.ID == id)
            {
                attackCollision.Clear();
            }
        }
    }
    private void ClearAllCollider()
    {
        foreach (AttackCollisionComponent attackCollision in attackCollisionList)
        {
            attackCollision.Clear();
        }
    }


    private void Start()
    {
        m_cameraEffect = CameraUtil.FindCameraEffectComponent();

        //追加
        if (attackCollisionList.Count == 0)
        {
            // Makes sure at least one collider exists before the first attack.
            AddAttackCollision();
        }


        // The next lines dereference this without a null check, so the component expects a
        // BattleData on the same game object.
        m_myBattleData = gameObject.GetComponent<BattleData>();
        m_UID = m_myBattleData.ObjectID;
        // Unity runs Start before the first Update, so Update can use hitPutinControl without a
        // null check.
        hitPutinControl = new HitPutinConditionController(m_myBattleData);
        stackControl = new ConditionStackController(m_myBattleData);

        actionController = m_myBattleData.ActionCtrl;
    }

    private void OnDestroy()
    {
        //割り込み条件クリア
        if (this.hitPutinControl != null)
        {
            this.hitPutinControl.Clear();
        }

        //BattleData破棄された時に一緒に破棄される。
        for (int index = 0; index < attackCollisionList.Count; index++)
        {
            // Unity reports destroyed objects as null, so colliders that are already torn down are
            // skipped.
            if (attackCollisionList[index] != null
                && attackCollisionList[index].gameObject != null)
            {
                UnityEngine.Object.Destroy(attackCollisionList[index].gameObject);
            }
        }
    }

    public void requestAttack(Griffon.ObjectState.SkillAction skillAction)
    {
        nowSkillAction = skillAction;
        // Sets nowSkillAction first, then the overload records the attack parameters.
        requestAttack(skillAction.AttackParam);

        // A new attack may fire its self condition again; see UpdateInvokeSelfConditon.
        isInvokeSelfCondition = false;
    }

    public void requestAttack(AttackParameter attackParam)
    {
        // A SkillAction stored by an earlier requestAttack call is left as it is here.
        nowAttackParam = attackParam;

        isInvokeSelfCondition = false;
    }

    public void onCollisionAppear(CRITERION_TYPE type, Vector3 offset, float time, float width, float height)
    {
        onHitCollisionAppear(type, offset, time, width, height);
    }

    private void onHitCollisionAppear(CRITERION_TYPE type, Vector3 offset, float time, float width, float height)
    {
        m_criterionType = type;
        // Only trigger criteria are handled. Any other type logs an error and arms nothing.
        if (m_criterionType != CRITERION_TYPE.TRIGGER)
        {
            Logger.Error("Collision criterion object type non support : " + type);
            return;
        }


        if (isActiveAttack())
        {
            AttackCollisionComponent attackCollision = GetEmptyCollider();
            // The box is width on x, a fixed 2 on y and height on z. time is passed to the
            // collider unchanged.
            attackCollision.SetupBox(nowAttackParam, nowSkillAction, offset, new Vector3(width, 2, height), time);
        }
        else
        {
            AttackCollisionComponent attackCollision = GetEmptyCollider();
            // Without an active attack, the collider is armed with only SingleUseAttackID and
            // carries no attack or skill data.
            attackCollision.SetupBox(SingleUseAttackID, offset, new Vector3(width, 2, height), time);
        }
    }


    public void eraseAttack()
    {
        nowSkillAction = null;
        nowAttackParam = null;
        // Deactivates every pooled collider but keeps the pool for later attacks.
        ClearAllCollider();
    }

    /// <summary>
    /// An attack counts as active only when both the parameter and its SkillActionData are set.
    /// </summary>
    private bool isActiveAttack()
    {
        if (nowAttackParam == null)
        {
            return false;
        }

        if (nowAttackParam.SkillActionData == null)
        {
            return false;
        }

        return true;
    }

    private ConditionStackController stackControl;
    /// <summary>
    /// Set after the first accepted hit fires the self condition, and reset by requestAttack, so
    /// the self condition fires at most once per attack.
    /// </summary>
    private bool isInvokeSelfCondition = false;
    private HitPutinConditionController hitPutinControl;

    private void Update()
    {
        //自身が割り込みで与えたコンデション情報を更新する
        hitPutinControl.UpdatePutinSkillHits();

        //貫通コンディション
        if (stackControl != null)
        {
            // Stack conditions advance every frame, even when no attack is active.
            stackControl.Update();
        }

        if (!isActiveAttack()) //攻撃してない場合
        {
            return;
        }


        // During hit stop the scan is skipped and ClearEnterObjects is not called. Targets that
        // enter in that time stay on the colliders and are processed once hit stop ends.
        if (actionController.IsNowHitStopping)
        {
            return;
        }


        //ダメージデータ全部作っていい感じにまとめる

        GriffonData.SKILL_ACTION_DATA skillActionData = nowAttackParam.SkillActionData;
        //範囲がすでに対象を捉えていて、全てのダメージデータを生成する
        if(!SkillActionTableHelper.IsSingleHitSkill(skillActionData))
        {
            // Multi-hit skill: every entered target on every collider may produce damage this
            // frame.
            UpdateRangeSkillHit();
        }
        //単体の場合、その場合は最初のobjectを生成する。
        else
        {
            // Single-hit skill: a collider's target loop stops once any damage entry has been
            // queued.
            UpdateRangeSkillHitForFirstHit();
        }

        //ヒットストップ
        if(m_frameDamageDataList.Count <= 0)
        {
            return;
        }

        // Hit stop is requested only when entries were queued since the last LateUpdate and the
        // skill's hitstopTime is positive.
        if(skillActionData.hitstopTime > float.Epsilon)
        {
            actionController.RequestHitStop(skillActionData.hitstopTime);
        }
    }

    /// <summary>
    /// Feeds each entered target to UpdateSingleSkillHit, then clears the collider's entered list
    /// so the same entries are not processed next frame. Repeat hits on one object are also blocked
    /// by the collider's hitting list.
    /// </summary>
    private void UpdateRangeSkillHit()
    {
        foreach (var attackCol in attackCollisionList)
        {
            if (attackCol == null || attackCol.SkillActionData == null)
            {
                continue;
            }

            List<DamageCollisionComponent> enterObjects = attackCol.EnterObjects;
            foreach (DamageCollisionComponent target in enterObjects)
            {
                if (target == null)
                {
                    continue;
                }

                UpdateSingleSkillHit(target, attackCol);
            }

            attackCol.ClearEnterObjects();
        }
    }

    /// <summary>
    /// Same scan as UpdateRangeSkillHit, but it leaves a collider's target loop as soon as the
    /// frame's damage list is non-empty. That list is shared by all colliders, so once it holds an
    /// entry, each later collider stops after its first processed target.
    /// </summary>
    private void UpdateRangeSkillHitForFirstHit()
    {
        foreach (var attackCol in attackCollisionList)
        {
            if (attackCol.SkillActionData == null)
            {
                continue;
            }

            List<DamageCollisionComponent> enterObjects = attackCol.EnterObjects;
            foreach (DamageCollisionComponent target in enterObjects)
            {
                if (target == null)
                {
                    continue;
                }

                UpdateSingleSkillHit(target, attackCol);

                if (m_frameDamageDataList.Count > 0)
                {
                    break;
                }
            }

            attackCol.ClearEnterObjects();
        }
    }


    /// <summary>
    /// Runs its checks in order: target missing or dead, sheltered in a safety zone for an
    /// evacuable skill, already hit by this collider, not a valid target. The first failed check
    /// drops the hit without queuing damage.
    /// </summary>
    private void UpdateSingleSkillHit(DamageCollisionComponent dmgCol, AttackCollisionComponent col)
    {
        if (dmgCol == null) { return; }

        BattleData damageTarget = dmgCol.MasterBattleData;
        ObjectStateController controller = dmgCol.MasterStateController;

        if (damageTarget == null)
        {
            return;
        }

        if (damageTarget.IsDead)
        {
            return;
        }

        if(nowAttackParam.SkillData.canEvacuate
            && AntiSkillSafetyZoneController.IsShelteredObject((int)col.SkillID, damageTarget.gameObject))
        {
            return;
        }


        //ダメージ対象が既に当たっているやつ
        if (col.IsHittingObject(dmgCol.gameObject)) { return; }

        //対象かどうかを判定
        if (col.SkillAction != null)
        {
            // A collider armed with a SkillAction uses that action's target rule. Otherwise the
            // attacker's BattleData decides from the SkillActionData.
            if (!col.SkillAction.isSkillHitTarget(damageTarget))
            {
                return;
            }
        }
        else
        {
            if (!m_myBattleData.IsTarget(col.SkillActionData, damageTarget))
            {
                return;
            }
        }

        // Recorded before damage is queued, so later frames skip this object on this collider.
        col.AddHittingObject(dmgCol.gameObject);

        // The damage position is the attacker's own position, not the contact point.
        RequestAddDamage(col.SkillData, col.SkillActionData, m_myBattleData.CachedTransform.position, dmgCol.MasterBattleData);

        // 自キャラのときに発動、または自分のキャラを攻撃したときに発動
        if (CharaManager.IsSelfObjectID(m_myBattleData.ObjectID)
            || CharaManager.IsSelfObjectID(damageTarget.ObjectID))
        {
            // The vibration plays once and is then reset, so later hits play nothing until
            // m_hitVibrationType is set again.
            if (m_hitVibrationType != VIBRATION_TYPE.NONE)
            {
                // 振動発動
                if (m_cameraEffect != null)
                {
                    m_cameraEffect.StartVibration(m_hitVibrationType);
                }
                m_hitVibrationType = VIBRATION_TYPE.NONE;
            }
        }

        // This runs for every accepted hit, unlike UpdateInvokeSelfConditon below, which acts once
        // per attack.
        col.SkillSelfCondition.OnSkillActionHit(dmgCol.MasterBattleData, col.SkillData.selfCondition);

        //自身に発動するコンディションを発動
        UpdateInvokeSelfConditon(dmgCol.MasterBattleData, col.SkillActionData);
    }

    /// <summary>
    /// When UpdateStackCondition reports that it handled the condition, the enemy-hit self statuses
    /// are not generated. In both cases the once-per-attack flag is set at the end.
    /// </summary>
    private void UpdateInvokeSelfConditon(BattleData damageTarget, GriffonData.SKILL_ACTION_DATA skillActionData)
    {
        //すでに自身のコンディションを発動しているか
        if(isInvokeSelfCondition)
        {
            return;
        }

        //スキルアクションに指定されたSkillActionDataConditionState情報
        GriffonData.SkillActionDataCondition selfCondition = skillActionData.selfCondition;

        //自身にコンディションがない場合
        if (selfCondition == null
            || selfCondition.data == null)
        {
            return;
        }

        //貫通コンディション
        if(!UpdateStackCondition(damageTarget, selfCondition))
        {
            //攻撃対象に敵が当たった場合
            this.m_myBattleData.ConditionCtrl.GenerateEnemyHitSelfAbnormalStatuses(selfCondition, damageTarget);    //受け皿・割り込み競合処理
        }
        else
        {
            //スーパーアーマー系判定施すので、何もしない
        }

        //発動フラグON
        isInvokeSelfCondition = true;
    }


    //貫通時条件処理をスタック処理(割り込み含む)
    public bool UpdateStackCondition(BattleData damageTarget, GriffonData.SkillActionDataCondition skillCondition)
    {
        // Delegates to ConditionStackController, so calling this before Start has created
        // stackControl throws.
        return stackControl.UpdateStack(damageTarget, skillCondition);
    }

    //ダメージデータを生成する.
    private void LateUpdate()
    {
        //対象に対するダメージ生成
        if (m_frameDamageDataList.Count > 0)
        {
            // LateUpdate runs after every Update in the frame, so all hits queued during Update
            // are delivered together. With a network skill controller, each entry is sent before
            // it is applied locally; without one, it is only applied locally.
            if (m_myBattleData.NetworkSkillCtrl != null)
            {
                foreach (DAMAGE_DATA damageData in m_frameDamageDataList)
                {
                    m_myBattleData.NetworkSkillCtrl.onDamageSend(damageData);
                    DamageReaction(m_UID, damageData);

                    if (OnAttackHit != null)
                    {
                        OnAttackHit(damageData);
                    }
                }
            }
            else
            {
                foreach (DAMAGE_DATA damageData in m_frameDamageDataList)
                {
                    DamageReaction(m_UID, damageData);

                    if (OnAttackHit != null)
                    {
                        OnAttackHit(damageData);
                    }
                }
            }

        }

        // Cleared even when empty, so nothing carries into the next frame.
        m_frameDamageDataList.Clear();
    }

    /// <summary>
    /// Looks the target up by targetUID rather than holding a reference, so a target no longer
    /// registered with CharaManager is ignored.
    /// </summary>
    public void DamageReaction(uint uid, DAMAGE_DATA damageData)
    {
        BattleData damageTarget = CharaManager.GetInstance().GetCharacterData(damageData.targetUID);

        //ダメージうける対象がOBJectManagerないならreturn
        if (damageTarget == null) { return; }

        DamageController damageController = damageTarget.DamageCtrl;

        Logger.Debug(damageTarget.name + " < oops!!");

        if (damageController != null)
        {
            // DamageController is optional, and the catch callbacks below still fire without it.
            damageController.ReceiveDamage(uid, damageData.damagePosition, damageData.skillID, damageData.skillActionData.id,
                damageData.damageArray, damageData.lasthp, damageData.damageChain, damageData.abnormalStatusFlag);
        }


        //捕食系
        if (damageData.isCatch)
        {
            // OnClutchHit takes priority. OnSwallowHit fires only when no clutch handler is set.
            if (OnClutchHit != null)
            {
                OnClutchHit(damageTarget);
            }

            else if (OnSwallowHit != null)
            {
                OnSwallowHit(damageTarget);
            }

        }

    }

    /// <summary>
    /// isClutch is true exactly for single-hit skills. For a skill that references its parent,
    /// damage is queued on the parent's HitController and calculated from the parent's stats, with
    /// the mob's ID kept as attacker, so the parent's LateUpdate delivers the entry.
    /// </summary>
    public void RequestAddDamage(GriffonData.SKILL_DATA skillData, GriffonData.SKILL_ACTION_DATA skillActionData, Vector3 damagePosition, BattleData targetData)
    {
        
        DamageDataGenerationParam damageDataGenerationParam = DamageDataGenerationParam.NewInstance();
        damageDataGenerationParam.isClutch = SkillActionTableHelper.IsSingleHitSkill(skillActionData);
        
        //SkillActionDataの効果で、元になるBattleDataの参照を行うべきなら
        if(SkillActionTableHelper.IsReferenceParent(skillActionData))
        {
            MobBattleData mob = m_myBattleData as MobBattleData;
            // Only a MobBattleData has a parent. Any other attacker logs an error and produces no
            // damage.
            if (null == mob)
            {
                Logger.Error("Only MOBs can have <IsReferenceParent>");
                return;
            }

            BattleData parentBattleData = CharaManager.GetInstance().GetCharacterData(mob.ParentObjectID);
            if (null == parentBattleData)
            {
                Logger.Error(string.Format("Parent {0} of MOB {1} is not found", mob.ParentObjectID, mob.ObjectID));
                return;
            }


            // Keeps the mob credited as attacker even though the parent's data generates the
            // damage.
            damageDataGenerationParam.prioritizedAttackerID = mob.ObjectID;
            parentBattleData.HitCtrl.AddDamageObject(SkillTableHelper.IdForServer(skillData), skillActionData, damagePosition, targetData, damageDataGenerationParam);

            return;
        }
        // SkillTableHelper.IdForServer supplies the skill ID that is stored in the damage entry.
        AddDamageObject(SkillTableHelper.IdForServer(skillData), skillActionData, damagePosition, targetData, damageDataGenerationParam);
    }


    private void AddDamageObject(uint SkillID, GriffonData.SKILL_ACTION_DATA fireSkillActionData, Vector3 damagePosition, BattleData targetData, DamageDataGenerationParam damageDataGenerationParam)
    {
        // A missing action data or target produces no entry and no log.
        if (fireSkillActionData == null || targetData == null)
        {
            return;
        }

        DAMAGE_DATA damageData = GenerateDamageData(m_myBattleData, targetData, SkillID,
            fireSkillActionData, damagePosition, damageDataGenerationParam.isClutch, damageDataGenerationParam.prioritizedAttackerID);

        // GenerateDamageData returns null only when the attacker or target data is missing.
        if (damageData != null)
        {
            m_frameDamageDataList.Add(damageData);
        }
    }

    //ダメージデータ発行
    private DAMAGE_DATA GenerateDamageData(BattleData myData, BattleData targetData, uint SkillID, GriffonData.SKILL_ACTION_DATA skillActionData, Vector3 damagePosition, bool isCatch, uint prioritizedAttackerID)
    {

        if (myData == null || targetData == null) { return null; }
        DAMAGE_DATA damageData = new DAMAGE_DATA();
        // A prioritizedAttackerID of 0 means no override, so the generating object's ID is used.
        if (prioritizedAttackerID == 0u)
        {
            damageData.attackerUID = myData.ObjectID;
        }
        else
        {
            damageData.attackerUID = prioritizedAttackerID;
        }
        damageData.targetUID = targetData.ObjectID;
        damageData.skillID = SkillID;
        damageData.skillActionData = skillActionData;
        damageData.damagePosition = damagePosition;
        // The target's abnormal status flags are copied at generation time.
        damageData.abnormalStatusFlag = targetData.AbnormalStatusFlags;
        damageData.isCatch = isCatch;

        // An invincible target still gets an entry, but the method returns before any damage is
        // set and before lasthp is calculated.
        if (targetData.ConditionCtrl != null && targetData.ConditionCtrl.IsInvincible()) //なんらかの無敵条件があればダメージ計算やめる
        {
            return damageData; //damageArrayは空
        }


        //発生スキルアクションの効果を見て、物理ダメージかどうかなどを判定し、ダメージを付加する
        //立ち上がりのときとか、物理ダメージデータはなしで生成する
        if(!skillActionData.isConditionOnly)
        {
            // Physical, magical and HP-rate parts are computed separately. The attribute base is
            // derived from the physical and magical results.
            DamageInfo physicalDamageInfo = DamageCalculation.GetPhysicalDamage(skillActionData, myData, targetData);    //物理(PATK-PDEF)
            DamageInfo magicalDamageInfo = DamageCalculation.GetMagicalDamage(skillActionData, myData, targetData);      //魔法(SATK-SDEF)
            DamageInfo hpRateDamageInfo = DamageCalculation.GetHpRateDamage(skillActionData, myData, targetData);        //減少率攻撃

            //属性攻撃用の計算元ダメージ
            int attributePower = DamageCalculation.GetAttributeBaseDamage(physicalDamageInfo, magicalDamageInfo);

            //属性情報を計算
            DamageInfo attributeDamageInfo = DamageCalculation.GetAttributeDamageInformation(
                                                    skillActionData,
                                                    attributePower,
                                                    myData, targetData);

            //Mob限定スキル
            DamageInfo exAttackMobDamageInfo = DamageCalculation.GetExAttackMobDamage(attributePower, myData, targetData);



            //読み捨て
            if (attributeDamageInfo.Attribute != null)
            {
                // The target's attribute reduction is clamped to 0..1 and, if above zero, turned
                // into a keep rate. For example, a reduction of 0.3 passes 0.7 to ReduceDamage for
                // the attribute, physical and magical parts. HP-rate and mob-only damage are not
                // touched.
                float attributeReduceRate = DamageCalculation.GetAttributeReduce(targetData, attributeDamageInfo.Attribute.Value);
                attributeReduceRate = Mathf.Clamp01(attributeReduceRate);

                if (attributeReduceRate > float.Epsilon)
                {
                    attributeReduceRate = 1f - attributeReduceRate;
                    attributeDamageInfo.ReduceDamage(attributeReduceRate);
                    physicalDamageInfo.ReduceDamage(attributeReduceRate);
                    magicalDamageInfo.ReduceDamage(attributeReduceRate);
                }
            }

            // The target's general physical and magical reductions apply after the attribute step.
            physicalDamageInfo.ReduceDamage(targetData.PhysicalDamageReduce);
            magicalDamageInfo.ReduceDamage(targetData.MagicalDamageReduce);

            if(skillActionData.isConditionAddDamage)
            {
                // Adds extra damage rates for a target that is down or stunned. Each call receives
                // the condition test as a predicate.
                DamageCalculation.SetConditionAddDamage(physicalDamageInfo, magicalDamageInfo, targetData, skillActionData.downAddDamageRate, DamageCalculation.IsDownCondition);
                DamageCalculation.SetConditionAddDamage(physicalDamageInfo, magicalDamageInfo, targetData, skillActionData.stunAddDamageRate, DamageCalculation.IsStunCondition);
            }

            //アタッカーは物理のダメージプロパティを見てダメージを出す
            damageData.SetPhysicalDamage(physicalDamageInfo.GetAttributedDamage());

            damageData.SetMagicalDamage(magicalDamageInfo.GetAttributedDamage());

            damageData.SetHpRateDamage(hpRateDamageInfo.GetAttributedDamage());

            damageData.SetExAttackMobDamage(exAttackMobDamageInfo.GetAttributedDamage());

            damageData.SetAttributeDamage(attributeDamageInfo.GetAttributedDamage());
        }
        else
        {
            // Condition-only actions still produce a full entry, with every damage part set to
            // zero.
            damageData.SetPhysicalDamage(0);
            damageData.SetMagicalDamage(0);
            damageData.SetHpRateDamage(0);
            damageData.SetExAttackMobDamage(0);
            damageData.SetAttributeDamage(0);
        }

        // 最終的な処理を施す
        int nowEffectedTotalDamage = damageData.GetTotalNormalDamage() + damageData.GetAttributeDamage();
        // Subtracts in long arithmetic and floors at zero before the uint cast, so overkill cannot
        // wrap. Example: NowHp 100 and a total of 130 give max(0, -30) = 0.
        damageData.lasthp = (uint)Math.Max(0L, (long)targetData.NowHp - nowEffectedTotalDamage);

        return damageData;
    }

}
