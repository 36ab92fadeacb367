/*
 * Enemy AI that targets the highest-hate attacker, attacks with SLOT_01 under 2.5 units and
 * otherwise approaches. m_waitRequest starts true, so the first EnemyAttack only waits, and each
 * attack queues another pause.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// ルカ
/// </summary>
public class MOB_201080002 : AIBase
{
  // 攻撃レスポンス待ちしていがたか
  private bool m_waitRequest = true;

  public MOB_201080002()
  {
  }

  public override void Start()
  {
    base.Start();

    this.ChoiceTargetFunction = this.IsHatePeak;

    // ヘイト関連
    this.AddUpdateHateForRange(1.0f, 3);
  }

  protected override void EnemyAttack()
  {
    if(this.m_waitRequest)
    {
      this.ActivateWaitAI(UnityEngine.Random.Range(1.5f, 1.0f));
      this.m_waitRequest = false;
      return;
    }

    // A z gap of 1 unit or more is closed first, before any attack or approach.
    if(Mathf.Abs(GetMyPosition().z - this.TargetObject.CachedTransform.position.z) >= 1.0f)
    {
      this.ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
      return;
    }

    if (this.TargetDistance < 2.5f)
    {
      this.ActivateSkillAttackAI(AISKILL.SLOT_01);
      this.m_waitRequest = true;
    }
    else if (this.TargetDistance < 7.5f)
    {
      this.ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
    }
    else
    {
      this.ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
    }
  }

  protected override void EnemyStandby()
  {
    this.ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    // Every hit adds 1 hate regardless of damage.
    this.AddHate(attackerUID, 1);
  }
}
