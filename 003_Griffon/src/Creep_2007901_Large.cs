/*
 * Large creep attack logic with three distance bands, each measured as a base value plus the
 * target's body radius. Beyond 4 it drops its hate on the target. Inside 3.5 it rolls for a skill,
 * or keeps range and then cools down. Between 3.5 and 4 it approaches.
 */
using Griffon;
using UnityEngine;

public class Creep_2007901_Large : LargeCreepAIBase
{
  public Creep_2007901_Large()
  {

  }

  protected override void EnemyAttack()
  {
    Vector3 relTargetVec = GetAbsTargetVector();
    if(4f + TargetObject.BodyRadius < TargetDistance)
    {
      RemoveHate(TargetObject.ObjectID);
    }
    else if(TargetDistance < 3.5f + TargetObject.BodyRadius)
    {
      if(relTargetVec.z < 1f)
      {
        // Range(0,100) yields 0 to 99, so slot 2 gets 10%, slot 3 gets 15%, slot 1 gets 40% and
        // approaching gets 35%.
        int rand = Random.Range(0,100);
        if(rand < 10)
        {
          ActivateSkillAttackAI(AISKILL.SLOT_02);
        }
        else if(rand < 25)
        {
          ActivateSkillAttackAI(AISKILL.SLOT_03);
        }
        else if(rand < 65)
        {
          ActivateSkillAttackAI(AISKILL.SLOT_01);
        }
        else
        {
          ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
        }
      }
      else
      {
        ActivateKeepRangeAI(1.5f,0.5f,false,Random.Range(1.5f,2));
        RequestCooldown();
      }
    }
    else
    {
      ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
    }
  }
}
