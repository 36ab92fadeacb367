/*
 * Mob AI that fires skill slot 2 at any target within 6.5 units and then rests. The tick after an
 * attack waits 2.2 to 2.7 s, which is 0.4 + 1.8 plus up to 0.5. A target out of range gets a 0.5
 * to 1 s wait.
 */
using System.Collections.Generic;
using Game.Manager;
using Griffon;
using UnityEngine;

public class MOB_200010201 : AIBase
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
    AddUpdateHateForRange(1f,8);
  }

  // AI Event Function List (override)
  protected override void EnemyAttack()
  {
    // Both flags are cleared in this branch, so each attack is followed by exactly one waiting
    // tick.
    if(m_waitRequest || m_attacked)
    {
      float min = 0.4f;
      if(m_attacked)
        min += 1.8f;

      ActivateWaitAI(Random.Range(min,min + 0.5f));
      m_waitRequest = false;
      m_attacked = false;
    }
    else
    {
      if(TargetDistance < 6.5f)
      {
        ActivateSkillAttackAI(AISKILL.SLOT_02);
        m_attacked = true;
      }
      else
      {
        ActivateWaitAI(Random.Range(0.5f,1f));
      }
    }
  }

  protected override void EnemyStandby()
  {
    ActivateWaitAI(Random.Range(0.5f,1f));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    AddHate(attackerUID, (int)damage);
  }
}
