/*
 * Variant of MOB_201070000 that builds hate from guard-object proximity instead of range, waits
 * 0.8–1.0 s on standby and adds a flat 1 hate per hit.
 */
using System;
using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// 　ガーゴイル
/// </summary>
public class MOB_201070002 : MOB_201070000
{
  public MOB_201070002()
  {
  }

  protected override void StartImpl()
  {
    this.ChoiceTargetFunction = this.IsHatePeak;

    // ヘイト関連
    this.AddUpdateHateForGuardObject(1.0f, 4);
  }

  protected override void EnemyStandby()
  {
    this.ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
  }

  protected override void OnDamage(uint attackerUID, uint damage)
  {
    this.AddHate(attackerUID, 1);
  }
}
