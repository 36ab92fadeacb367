/*
 * Small creep attack choice: if the facing check fails it runs the approach AI and stops; if
 * facing and within 1.3 plus body radius it uses slot 1 and requests a cooldown; otherwise it
 * calls ApproachEnemy.
 */
using UnityEngine;

/// <summary>
/// ブルースライム
/// </summary>
public class MOB_906034001 : CreepAIBase 
{
  /// <summary>
  /// 新しい<see cref="MOB_906034001"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_906034001()
    : base()
  {
  }

  /// <summary>
  /// 戦闘時の敵の行動
  /// </summary>
  protected override void EnemyAttack()
  {
    bool isLookingToEnemy = GetAbsTargetVector().z < 1.0f; 

    if (!isLookingToEnemy)
    {
      ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
      return;
    }

    // 攻撃AIを取得
    if (TargetDistance < (1.3f + TargetObject.BodyRadius))
    {
      ActivateSkillAttackAI(AISKILL.SLOT_01);
      RequestCooldown();
    }
    // 非射程圏内
    else
    {
      // 接近AIを起動
      ApproachEnemy();
    }
  }
}
