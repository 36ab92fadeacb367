/*
 * Soldier creep attack logic used when the absolute z gap is at most 1. Within 1.3 units plus body
 * radius it strikes with slot 0 or 1 at even odds and requests a cooldown, and otherwise calls
 * ApproachEnemy. A larger z gap uses the approach action instead.
 */
using Griffon;
using UnityEngine;

public class Creep_Soldier : CreepAIBase
{
  public Creep_Soldier()
  {

  }

  protected override void EnemyAttack()
  {
    Vector3 relTargetVec = GetAbsTargetVector();
    if(relTargetVec.z <= 1f)
    {
      if(TargetDistance < 1.3f + TargetObject.BodyRadius)
      {
        ActivateSkillAttackAI(Probability(50) ? AISKILL.SLOT_00 : AISKILL.SLOT_01);
        RequestCooldown();
      }
      else
      {
        ApproachEnemy();
      }
    }
    else
    {
      ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
    }
  }
}
