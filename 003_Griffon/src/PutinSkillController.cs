/*
 * Places an area skill in the world that damages characters inside a circle or a box around it.
 * CreateObject builds and positions it, and MakeNetworkObject also registers it with the owner and
 * reports it to the owner's network skill control. Initialize picks the range test, and Start
 * spawns the effects, sets the lifetime and damage timer, and adds the instance to a static
 * registry. Each Update applies damage, then counts down the lifetime and destroys the object when
 * time runs out or the owner dies. The static queries read the registry, and OnDestroy removes the
 * instance from it and from the owner's skill objects.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GriffonData;
using Solleren.Griffon.Network;

public partial class PutinSkillController : MonoBehaviour, ISkillObject
{
    #region Define & Property & Field

    /// <summary>
    /// Holds the live instances, shared by every instance. An instance joins at the end of Start
    /// and leaves in OnDestroy.
    /// </summary>
    private static List<PutinSkillController> putinSkillControllers = new List<PutinSkillController>();

    public SKILL_DATA SkillData { get; private set; }

    public SKILL_ACTION_DATA SkillActionData { get; set; }

    public ConditionData SkillConditionData { get; private set; }

    public uint skillObjectID { get; private set; }

    public float TimeLimit { get; private set; }

    public BattleData battleData { get; private set; }

    /// <summary>
    /// Per-target hit test used by UpdateDamage and GetPutinSkillList. Start sets it to IsStandard.
    /// </summary>
    public Func<BattleData, bool> IsFireSkill;

    /// <summary>
    /// Only consulted for target-only actions, where IsStandard accepts this object and no other.
    /// </summary>
    private BattleData targetObject;

    public bool IsValid { get; private set; }

    private ISkillSelfCondition skillSelfCondition;

    private Transform CachedTransform { get; set; }
    /// <summary>
    /// Set in Initialize: IsInBox for PUTIN_BOX actions, IsInCircle for all others.
    /// </summary>
    private Func<Transform, bool> IsInRange;
    /// <summary>
    /// Half-extents of the box on X and Z. Y stays zero because IsInBox never tests height.
    /// </summary>
    private Vector3 boxRange = Vector3.zero;
    private float m_cycleTime;

    #endregion

    #region Get

    public uint GetOwnerUID()
    {
        // Once OnDestroy has cleared battleData, this returns 0.
        if (battleData == null)
        {
            return 0;
        }
        return battleData.ObjectID;
    }

    private bool IsBoxCollision()
    {
        return (SkillActionData.skillType == SKILL_ACTION_TYPE.PUTIN_BOX);
    }

    #endregion

    #region Init

    private static void AddPutinSkillController(PutinSkillController ctrl)
    {
        putinSkillControllers.Add(ctrl);
    }

    private static void RemovePutinSkillController(PutinSkillController ctrl)
    {
        putinSkillControllers.Remove(ctrl);
    }

    private void Initialize(BattleData _owner, uint _skillObjectID, SKILL_DATA _skillData, SKILL_ACTION_DATA _skillActionData, BattleData _targetObject, ISkillSelfCondition _skillSelfCondition)
    {
        battleData = _owner;
        skillObjectID = _skillObjectID;
        SkillData = _skillData;
        SkillActionData = _skillActionData;
        SkillConditionData = null;
        // A condition id of 0 means there is no condition, so SkillConditionData stays null.
        if (SkillActionData.condition.id != 0)
        {
            SkillConditionData = ConditionTableHelper.GetConditionData(SkillActionData.condition.id);
        }
        targetObject = _targetObject;
        skillSelfCondition = _skillSelfCondition;

        if (IsBoxCollision())
        {
            IsInRange = IsInBox;
            // Stores half the configured width and depth. For example, boxCollosionX 4 and
            // boxCollosionZ 2 give (2, 0, 1), a box centred on this object.
            boxRange = new Vector3(
                SkillActionData.boxCollosionX * 0.5f,
                0,
                SkillActionData.boxCollosionZ * 0.5f);
        }
        else
        {
            IsInRange = IsInCircle;
        }
    }

    void Awake()
    {
        // AddComponent runs Awake before CreateObject calls Initialize, so CachedTransform is
        // ready for the range tests and the effect callbacks.
        CachedTransform = transform;
    }

    void Start()
    {
        SetupFireSkillFunction();

        if (SkillActionData.putinStartEffectID != 0)
        {
            EffectLoadNotification notification = new EffectLoadNotification(battleData.effectOwner);

            // The callback logs an error and returns if loading failed. Otherwise it places the
            // start effect at this object's world position without parenting it, so the effect
            // stays put even if the skill object moves.
            notification.OnResultController = (EffectController effectCtrl) =>
            {
                if (effectCtrl == null)
                {
                    Logger.Error("Putin start effect load error : " + SkillActionData.putinStartEffectID);
                    return;
                }
                if (gameObject == null)
                {
                    effectCtrl.OnDormancy();
                    return;
                }
                var effectTR = effectCtrl.gameObject.transform;
                effectTR.localPosition = CachedTransform.position;
                effectTR.localRotation = Quaternion.identity;
                effectTR.localScale = Vector3.one;
            };

            battleData.EffectRoot.CreateEffectToController((int)SkillActionData.putinStartEffectID, false, Vector3.zero, notification);
        }

        if (SkillActionData.putinLoopEffectID != 0)
        {
            EffectLoadNotification notification = new EffectLoadNotification(battleData.effectOwner);

            notification.OnResultController = (EffectController loopEffect) =>
            {
                if (loopEffect == null)
                {
                    Logger.Error("Putin loop effect load error : " + SkillActionData.putinLoopEffectID);
                    return;
                }
                if (gameObject == null)
                {
                    if (loopEffect != null)
                    {
                        loopEffect.OnDormancy();
                    }
                    return;
                }
                // The loop effect is parented to this object and scaled on X and Z, using the box
                // width and depth or effectRadius. This keeps it following the area.
                loopEffect.transform.parent = CachedTransform;
                loopEffect.transform.localPosition = Vector3.zero;
                loopEffect.transform.localRotation = Quaternion.identity;
                if (IsBoxCollision())
                {
                    loopEffect.transform.localScale = new Vector3(
                        SkillActionData.boxCollosionX,
                        1,
                        SkillActionData.boxCollosionZ);
                }
                else
                {
                    loopEffect.transform.localScale = new Vector3(
                        SkillActionData.effectRadius,
                        1,
                        SkillActionData.effectRadius);
                }
            };

            battleData.EffectRoot.CreateEffectToController((int)SkillActionData.putinLoopEffectID, true, Vector3.zero, notification);
        }

        // A negative limitTime makes the object unlimited, and Update then skips the countdown and
        // the owner-death check.
        TimeLimit = SkillActionData.limitTime;
        // For CYCLE damage the timer starts at a full damageCycle, so the first hit lands one
        // cycle after placement rather than at once.
        if (SkillActionData.damageType == DAMAGE_TYPE.CYCLE)
        {
            m_cycleTime = SkillActionData.damageCycle;
        }
        else
        {
            m_cycleTime = 0; //ダメージをくらう間隔のタイマー
        }

        // The instance joins the registry only after IsFireSkill, the timers and the effect
        // requests are set up, so the static queries never see it half-initialized.
        AddPutinSkillController(this);
        IsValid = true;
    }

    void OnDestroy()
    {
        // battleData is cleared after unregistering the skill object, so a later GetOwnerUID
        // returns 0.
        IsValid = false;
        if (battleData != null)
        {
            battleData.RemoveSkillObject(skillObjectID);
            battleData = null;
        }
        RemovePutinSkillController(this);
    }

    #endregion

    void Update()
    {
        // Damage runs before the countdown, so the frame in which the limit expires still deals
        // damage.
        UpdateDamage();

        //Finite
        if (TimeLimit < 0)
        {
            return;
        }

        TimeLimit -= Time.deltaTime;

        // For example, limitTime 3 at 60 frames per second lasts about 180 frames, unless the
        // owner dies first.
        if ((TimeLimit < 0) || IsOwnerDead())
        {
            battleData.RemoveSkillObject(skillObjectID);
            Destroy(gameObject);
        }
    }

    private bool IsOwnerDead()
    {
        // With no owner or no StateCtrl, the owner counts as dead, which ends a finite object.
        if ((battleData != null) && (battleData.StateCtrl != null))
        {
            return battleData.IsDead;
        }
        return true;
    }

    private bool IsInCircle(Transform targetTR)
    {
        // Plain 3D distance, so height differences count, and the edge is excluded: with a radius
        // of 5, a target exactly 5 away is not hit.
        return (Vector3.Distance(targetTR.position, CachedTransform.position) < SkillActionData.effectRadius);
    }

    private bool IsInBox(Transform targetTR)
    {
        // Converts the target into this object's local space, so the box follows the yaw set in
        // CreateObject and any parent scale. Height is ignored. With half-extents (2, 0, 1), local
        // (1.5, 10, -0.5) is inside, but (2, 0, 0) is outside because the bounds are exclusive.
        Vector3 p = CachedTransform.InverseTransformPoint(targetTR.position);
        if (((-boxRange.x < p.x) && (p.x < boxRange.x)) &&
            ((-boxRange.z < p.z) && (p.z < boxRange.z)))
        {
            return true;
        }
        return false;
    }

    private bool IsPutinOwner(BattleData battleData)
    {
        if (battleData == null)
        {
            return false;
        }
        // Matches by ObjectID against GetOwnerUID rather than by reference, and rejects null.
        return (battleData.ObjectID == GetOwnerUID());
    }

    private void SetupFireSkillFunction()
    {
        IsFireSkill = IsStandard;
    }

    #region

    public static PutinSkillController MakeNetworkObject(BattleData owner, AttackParameter attackParam, Vector3 popPosition, uint angle, BattleData _targetObject)
    {
        // One ID taken from the owner keys the new object, its registration with the owner and the
        // network notification.
        var skID = owner.GetSkillObjectID();
        var gimmick = CreateObject(owner, skID, attackParam, popPosition, angle, _targetObject);
        owner.AddSkillObject(skID, gimmick);
        if (owner.NetworkSkillCtrl != null)
        {
            owner.NetworkSkillCtrl.onPopBullet(owner, skID, attackParam.SkillID, attackParam.SkillActionData.id, popPosition, 				angle);
        }
        return gimmick;
    }

    public static PutinSkillController CreateObject(BattleData owner, uint skillObjectID, AttackParameter attackParam, Vector3 popPosition, uint angle, BattleData _targetObject)
    {
        // The object starts unparented at the origin. Initialize runs before Start, so Start sees
        // the action data.
        var gimmick_GO = new GameObject("SKILL_" + attackParam.SkillActionData.id);
        var actionData = attackParam.SkillActionData;
        var gimmick = gimmick_GO.AddComponent<PutinSkillController>();

        gimmick.Initialize(owner, skillObjectID, attackParam.SkillData, actionData, _targetObject, attackParam.SkillSelfCondition);

        // OWNER parents the object to the owner and converts popPosition into owner space, so it
        // starts at that world point and then moves with the owner. WORLD places it at
        // popPosition. STATIONARY ignores popPosition and uses the owner's current position
        // without parenting. angle is a yaw in degrees. Without a parent, localPosition is the
        // world position.
        if (actionData.putinLinkType.HasValue)
        {
            switch (actionData.putinLinkType.Value)
            {
                case PUTIN_LINK_TYPE.OWNER:
                    gimmick_GO.transform.parent = owner.transform;
                    gimmick_GO.transform.localPosition = owner.CachedTransform.InverseTransformPoint(popPosition);
                    gimmick_GO.transform.localRotation = Quaternion.Euler(0f, (float)angle, 0f);
                    gimmick_GO.transform.localScale = Vector3.one;
                    break;
                case PUTIN_LINK_TYPE.WORLD:
                    gimmick_GO.transform.localPosition = popPosition;
                    gimmick_GO.transform.localRotation = Quaternion.Euler(0f, (float)angle, 0f);
                    break;
                case PUTIN_LINK_TYPE.STATIONARY:
                    gimmick_GO.transform.localPosition = owner.transform.position;
                    gimmick_GO.transform.localRotation = Quaternion.Euler(0f, (float)angle, 0f);
                    gimmick_GO.transform.localScale = Vector3.one;
                    break;
            }
        }
        else
        {
            // Without a link type it falls back to WORLD placement and logs an error.
            gimmick_GO.transform.localPosition = popPosition;
            gimmick_GO.transform.localRotation = Quaternion.Euler(0f, (float)angle, 0f);
            Logger.Error(actionData.name + " : In this SkillAction, PUTIN_LINK_TYPE is not set.");
        }
        return gimmick;
    }

    #endregion

    #region

    public static List<PutinSkillController> GetPutinSkillList(BattleData targetBattleData)
    {
        // Builds a new list on each call, holding every registered instance whose IsFireSkill
        // accepts the target, which under IsStandard means the areas currently covering and
        // allowed to hit it.
        List<PutinSkillController> putinList = new List<PutinSkillController>();
        foreach (var putin in putinSkillControllers)
        {
            if (putin.IsFireSkill(targetBattleData))
            {
                putinList.Add(putin);
            }
        }
        return putinList;
    }

    public static List<PutinSkillController> GetPutinSkillListOwnedBy(BattleData battleData, List<PutinSkillController> putinList)
    {
        // Reuses the caller's list by clearing it first, and matches the owner by reference.
        putinList.Clear();
        foreach (var putin in putinSkillControllers)
        {
            if (putin.battleData == battleData)
            {
                putinList.Add(putin);
            }
        }
        return putinList;
    }

    public static PutinSkillController GetNearestPutinSkillInfo(BattleData target, ConditionAction condition, Vector3 origin)
    {
        // Among the areas covering target, this keeps those whose condition has the given action
        // and returns the one closest to origin, or null if none qualify. The strict comparison
        // means the earliest one in registry order wins a tie.
        List<PutinSkillController> putinList = PutinSkillController.GetPutinSkillList(target);
        PutinSkillController nearestPutin = null;
        float distance = float.MaxValue;
        foreach (var putin in putinList)
        {
            if (!putin.IsConditionExist(condition))
            {
                continue;
            }
            float d = Vector3.Distance(putin.transform.position, origin);
            if (distance > d)
            {
                distance = d;
                nearestPutin = putin;
            }
        }
        return nearestPutin;
    }

    #endregion

    #region Function

    private void UpdateDamage()
    {
        // Without an owner hit control, nothing happens this frame, and the CYCLE timer does not
        // advance either.
        if (battleData.HitCtrl == null)
        {
            return;
        }

        // Condition-only actions never deal damage here.
        if (SkillActionData.isConditionOnly)
        {
            return;
        }

        if (SkillActionData.damageType == DAMAGE_TYPE.CYCLE)
        {
            // Example: with damageCycle 0.25 and 0.1 second frames, the timer reads 0.15, then
            // 0.05, then -0.05, so the third frame hits. The timer is then reset to 0.25 and the
            // overshoot is dropped.
            m_cycleTime -= Time.deltaTime;
            if (m_cycleTime > 0)
            {
                return;
            }

            m_cycleTime = SkillActionData.damageCycle;
        }

        // Every character known to CharaManager is tested. Each one IsFireSkill accepts gets a
        // damage request from this object's position, and the owner's self condition is reported
        // once per hit target.
        SortedList<uint, BattleData> list = CharaManager.GetInstance().CharacterList;
        foreach (var unit in list)
        {
            BattleData targetData = unit.Value;
            if (targetData == null)
            {
                continue;
            }
            if (!IsFireSkill(targetData))
            {
                continue;
            }
            battleData.HitCtrl.RequestAddDamage(SkillData, SkillActionData, CachedTransform.position, targetData);
            skillSelfCondition.OnSkillActionHit(battleData, SkillData.selfCondition);
        }

        // INSTANT damage hits once, on the first frame that reaches this point, and then the
        // object is destroyed.
        if (SkillActionData.damageType == DAMAGE_TYPE.INSTANT)
        {
            Destroy(gameObject);
        }
    }

    public uint GetConditionID()
    {
        return SkillActionData.condition.id;
    }

    public bool IsConditionExist(ConditionAction condition)
    {
        // Without condition data, no condition action can match.
        if (SkillActionData.condition.data == null)
        {
            return false;
        }
        return SkillActionData.condition.data.HasConditionAction(condition);
    }

    public void OnVanish()
    {
        // Destruction is scheduled 0.01 seconds later, and OnDestroy then clears the registry and
        // owner entries.
        if (gameObject != null)
        {
            GameObject.Destroy(gameObject, 0.01f);
        }
    }

    public void OnDelete()
    {
        // Schedules destruction the same way as OnVanish, so the same OnDestroy cleanup follows.
        if (gameObject != null)
        {
            GameObject.Destroy(gameObject, 0.01f);
        }
    }

    private bool IsStandard(BattleData targetData)
    {
        // A target is rejected if it is a part already at 0 HP, if its damage collision is off, or
        // if it is out of range. After that, target-only actions accept only targetObject, and all
        // other actions defer to the owner's IsTarget rules.
        if (targetData.IsPart &&  targetData.NowHp == 0)
        {
            return false;
        }
        if (!targetData.DamageCtrl.IsDamageCollisionActive())
        {
            return false;
        }
        if (!IsInRange(targetData.CachedTransform))
        {
            return false;
        }
        if (SkillActionTableHelper.IsTargetOnly(SkillActionData))
        {
            if (!targetData.Equals(targetObject))
            {
                return false;
            }
        }
        else
        {
            if (!battleData.IsTarget(SkillActionData, targetData))
            {
                return false;
            }
        }
        return true;
    }

    #endregion
}
