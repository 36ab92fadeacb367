/*
 * Attack node that finds a target through its FindObjectBase and passes it to the base class
 * MoveOrAttack with the squared attack distance. The hooks here decide what each outcome does:
 * attack with a skill chosen by squared distance, back off to 1.5 when leaving, or keep
 * m_attackDist when approaching.
 */
using BehaviourTreeAI;
using UnityEngine;
using GriffonData;

public class SkillAttackEnemyBehaviour : AttackEnemyBehaviour
{
  private SkillSelectorBase m_skillSelector;
  private AISkillAttack m_skillAttackAI;
  private float m_attackDist = 3.0f;

  public SkillAttackEnemyBehaviour(AIBase ai, FindObjectBase findMethod, SkillSelectorBase skillSelector) : base(ai, findMethod)
  {
    m_skillAttackAI = new AISkillAttack();
    m_skillSelector = skillSelector;
  }

  public void SetAttackDist(float dist)
  {
    m_attackDist = dist;
  }

  protected override BehaviourTreeStatus UpdateActionNodeBehaviour()
  {
    BattleData targetObj = FindTarget();
    if(null == targetObj)
    {
      return BehaviourTreeStatus.FAILURE;
    }

    // Squared to match squared distances; the default 3 becomes 9.
    float attackDistSqr = m_attackDist * m_attackDist;
    return MoveOrAttack(targetObj, attackDistSqr, Z_OFFSET);
  }

  protected override void AttackTarget(BattleData target, float sqrDist)
  {
    SKILL_DATA skillData = m_skillSelector.SelectSkill(sqrDist);
    m_skillAttackAI.SetSkill(skillData);
    m_skillAttackAI.ForceTarget(target);

    // A finished skill action is restarted so the same action object can run again each time the
    // target is attacked.
    if(m_skillAttackAI.IsFinished())
    {
      m_skillAttackAI.Restart();
    }

    m_objAI.StopAndSetActiveAction(m_skillAttackAI);
  }

  protected override void LeaveTarget(BattleData target)
  {
    ActivateKeepRangeAI(1.5f, true, target);
  }

  protected override void ApproachTarget(BattleData target)
  {
    ActivateKeepRangeAI(m_attackDist, false, target);
  }
}
