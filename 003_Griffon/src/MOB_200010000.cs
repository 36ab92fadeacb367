/*
 * Melee mob AI that targets the highest-hate object and alternates waiting with acting. Each
 * acting tick either uses skill slot 1 within 2 units, which re-arms the wait, or approaches.
 */
using Game.Manager;
using Griffon;
using UnityEngine;

public class MOB_200010000 : AIBase
{
  #region unmanaged
  /// <summary>
  /// Starts true, so the first attack tick waits 0.2 to 0.4 s before acting. It is set again only
  /// after a skill attack.
  /// </summary>
  private bool m_waitRequest = true;
  #endregion

  // MonoBehavior Event Function List
  public override void Start()
  {
    base.Start();

    ChoiceTargetFunction = IsHatePeak;
    AddUpdateHateForRange(1f,5);
  }

  // AI Event Function List (override)
  protected override void EnemyAttack()
  {
    if(m_waitRequest)
    {
      ActivateWaitAI(Random.Range(0.2f,0.4f));
      m_waitRequest = false;
    }
    else if(TargetDistance < 2f)
    {
      ActivateSkillAttackAI(AISKILL.SLOT_01);
      m_waitRequest = true;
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
    ActivateWaitAI(Random.Range(0.8f,1f));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    // Damage taken is turned into hate on the attacker, which feeds the highest-hate target choice
    // set in Start.
    AddHate(attackerUID, (int)damage);
  }
}
