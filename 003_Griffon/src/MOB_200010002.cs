/*
 * Mob AI that targets the highest-hate object, strikes once at close range and then backs away.
 * Within 2 units it uses skill slot 1 unless it just did, under 5 units it keeps a range of 6, and
 * farther away it waits. Every path except the strike queues a wait for the next tick.
 */
using System.Collections.Generic;
using Game.Manager;
using Griffon;
using UnityEngine;

public class MOB_200010002 : AIBase
{
  #region unmanaged
  private bool m_attacked;
  private bool m_waitRequest;
  /// <summary>
  /// Set by a close strike so that the next tick in range backs off instead of striking twice. It
  /// is cleared when the mob keeps range.
  /// </summary>
  private bool attackFrag = false;
  #endregion

  // MonoBehavior Event Function List
  public override void Start()
  {
    base.Start();

    ChoiceTargetFunction = IsHatePeak;
    AddUpdateHateForRange(2f,3);
  }

  // AI Event Function List (override)
  protected override void EnemyAttack()
  {
    if(m_waitRequest || m_attacked)
    {
      float min = 0.2f;
      if(m_attacked)
        min += 0.1f;

      ActivateWaitAI(Random.Range(min,min + 0.5f));
      m_waitRequest = false;
      m_attacked = false;
    }
    else
    {
      // The strike sets no wait request, so if the target is still within 5 units the following
      // tick goes straight to keeping range.
      if(attackFrag == false && TargetDistance < 2f)
      {
        ActivateSkillAttackAI(AISKILL.SLOT_01);
        attackFrag = true;
      }
      else if(TargetDistance < 5f)
      {
        ActivateKeepRangeAI(6f, 0.5f, true, Random.Range(1.5f,2));
        attackFrag = false;
        m_waitRequest = true;
      }
      else
      {
        ActivateWaitAI(Random.Range(0.2f,0.4f));
        m_waitRequest = true;
      }
    }
  }

  protected override void EnemyStandby()
  {
    ActivateWaitAI(Random.Range(1.5f,2f));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    AddHate(attackerUID, (int)damage);
  }
}
