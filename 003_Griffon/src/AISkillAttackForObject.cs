/*
 * Fires a skill at a given object without turning first, reusing one SkillExtend built in the
 * constructor for every run.
 */
using UnityEngine; 
using Griffon; 
using GriffonData; 
using Griffon.ObjectState; 

/// <summary>
/// 指定オブジェクトを対象にスキルを使用
/// </summary>
public class AISkillAttackForObject : AISkillAttack
{
    SkillExtend skillExtend;
    public AISkillAttackForObject( GriffonData.SKILL_DATA skillID, BattleData _targetObject)
        : base(skillID)
    {
        // skillData was set by the base constructor, so it is valid here.
        skillExtend = new SkillExtend(skillData, _targetObject);
        m_actionUpdate = RunSkill;
    }

    public override void Restart()
    {
        m_actionUpdate = RunSkill;
    }

    public void SetTargetObject(BattleData _targetObject) {
        // This retargets the same SkillExtend instance and then restarts at RunSkill, so the next
        // update fires at the new object.
        skillExtend.SetTargetObject(_targetObject);
        this.Restart();
    }

    //---
    public override bool RunSkill()
    {
        AICore.ObjectStateCtrl.RequestState(OBJECT_STATE.SP_ATK, skillExtend);
        m_actionUpdate = WaitSkillEnd;

        return true;
    }
}
