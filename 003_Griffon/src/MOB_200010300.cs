/*
 * Mob AI with two stances kept in m_actionState. Stance 0 uses slot 1 within 2 units and the
 * ranged slot 2 between 2 and 6. Stance 1 strikes with slot 1 up close, approaches between 2 and
 * 6, and fires slot 2 only between 6 and 7. Each skill use sets a wait request, so the next tick
 * pauses 0.2 to 0.7 s. m_attackPoint counts slot 2 uses in stance 0 and slot 1 uses in stance 1,
 * and once it exceeds 2 the stance flips and the count resets.
 */
using System.Collections.Generic;
using Game.Manager;
using Griffon;
using UnityEngine;

public class MOB_200010300 : AIBase
{
  #region unmanaged
  private bool m_attacked;
  private bool m_waitRequest;

  private int m_actionState;
  /// <summary>
  /// Reaches 3 after three counted skills. The next acting tick switches the stance and sets it
  /// back to 0.
  /// </summary>
  private int m_attackPoint;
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
      switch(m_actionState)
      {
        case 0:
         // The new stance applies from the next tick. This tick still runs the distance checks
         // below for the current stance, so another action call follows this wait.
         if(m_attackPoint > 2)
         {
           ActivateWaitAI(Random.Range(0.2f,0.4f));
           m_actionState = 1;
           m_attackPoint = 0;
         }

         // In stance 0 a slot 1 strike does not count toward the switch; only slot 2 uses between
         // 2 and 6 units do.
         if(TargetDistance < 2f)
         {
           ActivateSkillAttackAI(AISKILL.SLOT_01);
           m_waitRequest = true;
         }
         else if(TargetDistance < 6f)
         {
           ActivateSkillAttackAI(AISKILL.SLOT_02);
           m_attackPoint++;
           m_waitRequest = true;
         }
         else if(TargetDistance < 8f)
         {
           ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
         }
         else
         {
           ActivateWaitAI(Random.Range(0.2f,0.4f));
         }
        break;

        case 1:
         if(m_attackPoint > 2)
         {
           ActivateWaitAI(Random.Range(0.2f,0.4f));
           m_actionState = 0;
           m_attackPoint = 0;
         }

         // In stance 1 only close slot 1 strikes are counted, so after three of them the mob
         // returns to stance 0.
         if(TargetDistance < 2f)
         {
           ActivateSkillAttackAI(AISKILL.SLOT_01);
           m_attackPoint++;
           m_waitRequest = true;
         }
         else if(TargetDistance < 6f)
         {
           ActivateApproachAI(1f,Random.Range(0.5f,0.6f));
         }
         else if(TargetDistance < 7f)
         {
           ActivateSkillAttackAI(AISKILL.SLOT_02);
           m_waitRequest = true;
         }
         else
         {
           ActivateWaitAI(Random.Range(0.2f,0.4f));
         }
        break;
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
