/*
 * Self-destructing enemy AI that targets the highest-hate attacker. Within 4.5 units of an aligned
 * target it starts the SLOT_02 skill and sets destructFrag; when that action ends,
 * OnActiveActionEnd calls OnBombing once with its own ObjectID instead of running the base
 * handler. Farther targets are approached up to 7.5 units and waited on beyond that.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　どらごん025
/// </summary>
public class MOB_201080003 : AIBase
{
  private const int ActStateIndex = 1;

  private bool destructFrag = false;
  private bool m_waitRequest = false;
  /// <summary>
  /// Guards OnBombing so later action ends cannot fire it again.
  /// </summary>
  private bool isBombingDone = false;

  private int m_actState = 0;


  public MOB_201080003()
  {
  }

  public override void Start()
  {
    base.Start();

    this.ChoiceTargetFunction = this.IsHatePeak;

    // ヘイト関連
    this.AddUpdateHateForRange(1.0f, 5);

  }

  protected override void OnActiveActionEnd()
  {
    if (this.destructFrag)
    {
      if (!this.isBombingDone)
      {
        // たら〜 れ〜 ん 爆弾
        this.OnBombing(this.battleData.ObjectID);
        this.isBombingDone = true;
      }
    }
    else
    {
      base.OnActiveActionEnd();
    }
  }

  protected override void EnemyAttack()
  {
    if (this.m_waitRequest)
    {
      this.ActivateWaitAI(UnityEngine.Random.Range(1.5f, 2.0f));
      this.m_waitRequest = false;
      return;
    }

    // Tolerates a z gap under 2 units before acting; larger gaps are aligned first.
    if (Mathf.Abs(GetMyPosition().z - this.TargetObject.CachedTransform.position.z) >= 2.0f)
    {
      this.ActivateAlignAxisZAI(UnityEngine.Random.Range(0.5f, 0.6f));
      return;
    }

    if (this.TargetDistance < 4.5f)
    {
      this.SetBombing();
    }
    else if (this.TargetDistance < 7.5f)
    {
      this.ActivateApproachAI(1.5f, UnityEngine.Random.Range(1.5f, 2.0f));
    }
    else
    {
      this.ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }
  }

  private void SetBombing()
  {
    this.ActivateSkillAttackAI(AISKILL.SLOT_02);
    this.destructFrag = true;

    // ダメージ判定削除（フリーズ回避のために追加）
    var coll = this.transform.Find("DamageCollision");
    // The child may be absent; then only the skill and flag are set.
    if (coll != null)
    {
      coll.gameObject.SetActive(false);
    }
  }

  /// <summary>
  /// 行動状態を変更する
  /// </summary>
  /// <param name="state"></param>
  private void SetActionState(int state)
  {
    this.m_actState = state;
    this.SetPrivateParam(ActStateIndex, this.m_actState);
  }

  protected override void EnemyStandby()
  {
    this.SetActiveAction(
      new AIMoveRandomlyRange(
          UnityEngine.Random.Range(1.0f, 1.5f)
        , UnityEngine.Random.Range(2.0f, 2.5f),
        this.GetMyPosition()));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    // Flat 1 hate per hit.
    this.AddHate(attackerUID, 1);
  }
}
