/*
 * Mob AI that gathers hate around a guard object and targets the highest-hate foe. Under 1.5 units
 * it strikes with slot 1. Under 6.5 units it uses slot 2 if the absolute z gap is under 1.5. In
 * every other case it keeps a range of 6.
 */
using System.Collections.Generic;
using Game.Manager;
using Griffon;
using UnityEngine;

public class MOB_200010202 : AIBase
{
  #region unmanaged
  private bool m_waitRequest;
  private bool m_attacked;
  #endregion

  // MonoBehavior Event Function List
  public override void Start()
  {
    base.Start();

    ChoiceTargetFunction = IsHatePeak;
    AddUpdateHateForGuardObject(1.5f,1);
  }

  // AI Event Function List (override)
  protected override void EnemyAttack()
  {
    // After an attack the following tick waits 0.6 to 1.1 s: a 0.4 base plus 0.2, with a 0.5
    // spread.
    if(m_waitRequest || m_attacked)
    {
      float min = 0.4f;
      if(m_attacked)
        min += 0.2f;

      ActivateWaitAI(Random.Range(min,min + 0.5f));
      m_waitRequest = false;
      m_attacked = false;
    }
    else
    {
      Vector3 relTargetVec = GetAbsTargetVector();
      if(TargetDistance < 1.5f)
      {
        ActivateSkillAttackAI(AISKILL.SLOT_01);
        m_attacked = true;
      }
      else if(TargetDistance < 6.5f)
      {
        if(relTargetVec.z < 1.5f)
        {
          ActivateSkillAttackAI(AISKILL.SLOT_02);
          m_attacked = true;
        }
        else
        {
          // The misaligned case and the far case both keep range, so the only waiting this mob
          // does while attacking is the tick after a skill.
          ActivateKeepRangeAI(6f,1f,false,Random.Range(0.1f,0.5f));
        }
      }
      else
      {
        ActivateKeepRangeAI(6f,1f,false,Random.Range(0.1f,0.5f));
      }
    }
  }

  protected override void EnemyStandby()
  {
    ActivateWaitAI(Random.Range(0.8f,1f));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    AddHate(attackerUID, (int)damage);
  }
}
