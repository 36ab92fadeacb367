/*
 * Melee mob AI that targets the highest-hate object. It attacks within 1.5 units and otherwise
 * approaches, with no wait tick between attacks.
 */
using Game.Manager;
using Griffon;
using UnityEngine;

public class MOB_200010100 : AIBase
{
  // MonoBehavior Event Function List
  public override void Start()
  {
    base.Start();

    ChoiceTargetFunction = IsHatePeak;
    AddUpdateHateForRange(2f,5);
  }

  // AI Event Function List (override)
  protected override void EnemyAttack()
  {
    if(TargetDistance < 1.5f)
    {
      // Range(0,100) returns 0 to 99, so the <= 30 test picks slot 1 for 31 of the 100 values and
      // slot 2 for the other 69.
      if(UnityEngine.Random.Range(0,100) <= 30)
      {
        ActivateSkillAttackAI(AISKILL.SLOT_01);
      }
      else
      {
        ActivateSkillAttackAI(AISKILL.SLOT_02);
      }
    }
    else if(TargetDistance < 6f)
    {
      ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
    }
    else
    {
      ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
    }
  }

  protected override void EnemyStandby()
  {
    if(UnityEngine.Random.Range(0,100) <= 30)
    {
      ActivateWaitAI(Random.Range(0.8f,1f));
    }
    else
    {
      ActivateWaitAI(Random.Range(0.8f,1f));
    }
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    AddHate(attackerUID,(int)damage);
  }
}
