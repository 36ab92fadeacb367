/*
 * Mob AI that targets the highest-hate object and keeps its distance. Under 5 units it backs off
 * to a range of 6, and beyond 7 it waits. Between 5 and 7 it issues no new action on that tick.
 */
using System.Collections.Generic;
using Game.Manager;
using Griffon;
using UnityEngine;

public class MOB_200010001 : AIBase
{
  #region unmanaged
  private bool m_attacked;
  private bool m_waitRequest;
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
    // A pending wait or a recent attack costs one waiting tick. After an attack the window shifts
    // from 0.2–0.7 s to 0.3–0.8 s. Both flags are then cleared so the next tick acts.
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
      if(TargetDistance < 5f)
      {
        ActivateKeepRangeAI(6f, 0.5f, true, Random.Range(1.5f,2));
      }
      else if(TargetDistance > 7f)
      {
        ActivateWaitAI(Random.Range(0.2f,0.4f));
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
