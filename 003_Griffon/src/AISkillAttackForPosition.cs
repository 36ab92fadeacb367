/*
 * Fires a skill at a fixed world position. The constructor skips the turn, but the base Restart
 * goes back to RotateTarget before firing.
 */
using UnityEngine; 
using GriffonData; 
using Griffon.ObjectState; 
using Griffon; 

/// <summary>
/// 指定ポジションにスキル攻撃を行います
/// </summary>
public class AISkillAttackForPosition : AISkillAttack
{
    /// <summary>
    /// This field hides the base class's private targetPosition; only this copy is read by the
    /// RunSkill override.
    /// </summary>
    Vector3 targetPosition;
    public AISkillAttackForPosition(SKILL_DATA skillID, Vector3 _targetPosition)
        : base(skillID, _targetPosition)
    {
        targetPosition = _targetPosition;
        m_actionUpdate = RunSkill;
    }

    //---
    public override bool RunSkill()
    {
        AICore.ObjectStateCtrl.RequestState(OBJECT_STATE.SP_ATK, new SkillExtend(skillData, targetPosition));
        m_actionUpdate = WaitSkillEnd;

        return true;
    }
}
