/*
 * Close-range enemy AI that targets the highest-hate attacker and picks actions by distance to it.
 * After each skill attack it sets m_waitRequest, so the next EnemyAttack call inserts a short
 * random wait and clears both flags instead of acting. Hate setup lives in the virtual StartImpl,
 * called after base.Start, so subclasses can replace it.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　ジェイソン
/// </summary>
public class MOB_201070000 : AIBase
{
  // 攻撃したか
  private bool m_attacked = false;

  // 攻撃レスポンス待ちリクエストがあったか
  private bool m_waitRequest = false;

  public MOB_201070000()
  {
  }

  public override void Start()
  {
    base.Start();

    this.StartImpl();
  }

  protected virtual void StartImpl()
  {
    this.ChoiceTargetFunction = this.IsHatePeak;

    // ヘイト関連
    this.AddUpdateHateForRange(2.0f, 3);
  }

  protected override void EnemyAttack()
  {
    // 攻撃レスポンスまち？
    if(this.m_waitRequest || this.m_attacked)
    {
      // The wait is 0.2–0.7 s, or 0.7–1.2 s when m_attacked is set.
      float waitTime = 0.2f;

      // あと少しだけ待ってから攻撃しましょ
      if (this.m_attacked)
      {
        waitTime += 0.5f;
      }

      this.ActivateWaitAI(UnityEngine.Random.Range(waitTime, (waitTime + 0.5f)));

      // フラグを初期化しておく
      this.m_waitRequest = false;
      this.m_attacked = false;
    }
    else if(this.TargetDistance < 2.0f)
    {
      // スキル攻撃へ
      if(UnityEngine.Random.Range(0, 100) <= 50)
      {
        // The integer Range excludes 100, so values 0–50 (51 of 100) pick SLOT_01 and the rest
        // pick SLOT_02.
        this.ActivateSkillAttackAI(AISKILL.SLOT_01);
        this.m_waitRequest = true;
      }
      else
      {
        this.ActivateSkillAttackAI(AISKILL.SLOT_02);
        this.m_waitRequest = true;
      }
    }
    else if(this.TargetDistance < 3.5f)
    {
      // Between 2 and 3.5 units it closes in; 3.5–5 uses SLOT_02 from range; 5–6 closes in again;
      // beyond 6 it just waits.
      this.ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
    }
    else if(this.TargetDistance < 5.0f)
    {
      this.ActivateSkillAttackAI(AISKILL.SLOT_02);
      this.m_waitRequest = true;
    }
    else if (this.TargetDistance < 6.0f)
    {
      this.ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
    }
    else
    {
      this.ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.4f));
    }
  }

  protected override void EnemyStandby()
  {
    this.ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    this.AddHate(attackerUID, (int)damage);
  }
}
