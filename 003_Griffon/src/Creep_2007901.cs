/*
 * Creep attack logic that works within 5.5 units plus the target's body radius. There it uses
 * skill slot 1 if the absolute z gap is under 1, otherwise keeps range, and then always requests a
 * cooldown. Farther out it approaches.
 */
using Griffon;
using UnityEngine;

public class Creep_2007901 : CreepAIBase
{
  public Creep_2007901()
  {

  }

  protected override void EnemyAttack()
  {
    Vector3 relTargetVec = GetAbsTargetVector();
    if(TargetDistance < 5.5f + TargetObject.BodyRadius)
    {
      if(relTargetVec.z < 1f)
      {
        ActivateSkillAttackAI(AISKILL.SLOT_01);
      }
      else
      {
        ActivateKeepRangeAI(2.5f,0.5f,false,Random.Range(1.5f,2));
      }
      
      RequestCooldown();
    }
    else
    {
      ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
    }
  }
}
