/*
 * Picks a large creep's combat action by distance and facing. Beyond 3.5 plus body radius the
 * target is dropped from the hate list. Inside 3.0 plus radius and facing (z below 1.5), it uses
 * slot 1 at 85% and slot 2 otherwise; when not facing, it keeps range, and a cooldown follows
 * either choice. In between, it approaches.
 */
using UnityEngine;

/// <summary>
/// イエロー&エメラルド(レッドバロン・イソモチナ)
/// </summary>
public class MOB_903044401 : LargeCreepAIBase 
{
  /// <summary>
  /// 新しい<see cref="MOB_903044401"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_903044401()
    : base()
  {}

  /// <summary>
  /// 戦闘時の敵の行動
  /// </summary>
  protected override void EnemyAttack()
  {
    Vector3 targetVec = GetAbsTargetVector();

    // 移動範囲外
    if (TargetDistance > (3.5f + TargetObject.BodyRadius))
    {
      // ヘイトリストから目標削除
      RemoveHate(TargetObject.ObjectID);
    }
    // 攻撃AIを取得
    else
    {
      // Example: a radius of 1.0 means attacks below 4.0 and approach from 4.0 to 4.5.
      if (TargetDistance < (3.0f + TargetObject.BodyRadius))
      {
        // 注視方向判定
        if (targetVec.z < 1.5f)
        {
          // 85%
          if (Probability(85))
          {
            // 攻撃AIを起動
            ActivateSkillAttackAI(AISKILL.SLOT_01);
          }
          // 非のこり
          else
          {
            // 攻撃AIを起動
            ActivateSkillAttackAI(AISKILL.SLOT_02);
          }
        }
        // 非攻撃時
        else
        {
          // 距離調節AIを起動
          ActivateKeepRangeAI(2.0f, 1.5f, false, Random.Range(1.5f, 2.0f));
        }

        RequestCooldown();
      }
      // 非射程圏内
      else
      {
        // 接近AIを起動
        ActivateApproachAI(1.0f, Random.Range(0.5f, 0.6f));
      }
    }
  }
}
