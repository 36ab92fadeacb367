/*
 * Uses a skill by turning toward the target, waiting for the turn to finish, requesting the SP_ATK
 * state with a SkillExtend, and then waiting while SP_ATK stays active. Each step installs the
 * next through m_actionUpdate, and WaitSkillEnd ends the action by returning false once SP_ATK is
 * no longer the active state. Subclasses skip the turn or override RunSkill to change what the
 * SkillExtend carries.
 */
using System;
using UnityEngine;
using Griffon;
using GriffonData;
using Griffon.ObjectState;

/// <summary>
/// スキルを使用します
/// </summary>
public class AISkillAttack : AIActionBase
{
    protected SKILL_DATA skillData;
    private Vector3? targetPosition;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public AISkillAttack()
    {
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="skill">スキルID</param>
    public AISkillAttack( SKILL_DATA skill )
    {
        Setup(skill);
    }

    protected AISkillAttack(SKILL_DATA skill, Vector3 targetPosition)
    {
        Setup(skill, targetPosition);
    }

    //---
    public override AIACTION Type()
    {
        return AIACTION.SKILLATTACK;
    }

    public SKILL_DATA Skill
    {
        get { return skillData; }
    }

    //======================
	// Setup
	//======================
    protected void Setup(SKILL_DATA skill, Vector3? _targetPosition = null)
    {
        skillData = skill;
        targetPosition = _targetPosition;

        m_actionUpdate = RotateTarget;
    }

    /// <summary>
    /// スキルを設定し直します
    /// </summary>
    /// <param name="skill"></param>
    public void SetSkill( SKILL_DATA skill )
    {
        // Resetting through Setup also clears any target position and starts again from the turn.
        Setup( skill );
    }

    public override void Restart()
    {
        m_actionUpdate = RotateTarget;
    }

    //======================
    // Update
    //======================
    public bool RotateTarget()
    {
        BattleData targetObject = GetTargetObject();
        if( targetObject == null ) { return false; }

        Vector3 vec = targetObject.CachedTransform.position - AICore.battleData.CachedTransform.position;

        ObjectStateController controller = AICore.ObjectStateCtrl;
        BattleData userObject = AICore.battleData;
        // Only the x offset picks the direction, and IsChangeRorationFromMove decides whether a
        // turn is actually needed.
        DIRECTION direction = BattleData.VectorToDirection( vec.x );

        if( controller.IsChangeRorationFromMove( userObject, direction ) )
        {
            userObject.StateCtrl.RequestState( OBJECT_STATE.MOVE );
            controller.rotation( direction );
        }

        // WaitRotate is installed even when no turn was requested; it then passes straight to
        // RunSkill on its first check.
        m_actionUpdate = WaitRotate; 

        return true;
    }

    //---
    public bool WaitRotate()
    {
        if( !AICore.ObjectStateCtrl.IsRotating() )
        {
            m_actionUpdate = RunSkill;
        }

        return true;
    }

    //---
    public virtual bool RunSkill()
    {
        // A null targetPosition is passed as is, so this SkillExtend carries no position.
        AICore.ObjectStateCtrl.RequestState( OBJECT_STATE.SP_ATK, new SkillExtend( skillData, targetPosition));

        m_actionUpdate = WaitSkillEnd;

        return true;
    }

    //---
    public bool WaitSkillEnd()
    {
        return AICore.ObjectStateCtrl.GetActiveState() == OBJECT_STATE.SP_ATK;
    }

    //---
    public bool IsFinished()
    {
        // The result is false when AICore is null, and also while SP_ATK is active.
        return (null != AICore)
            && !(AICore.ObjectStateCtrl.GetActiveState() == OBJECT_STATE.SP_ATK);
    }
}
