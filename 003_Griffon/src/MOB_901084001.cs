/*
 * Picks a large creep's combat action by distance, facing and party size. Beyond 4.0 plus body
 * radius the target leaves the hate list; between 3.5 and 4.0 plus radius it approaches. Inside
 * 3.5 plus radius and facing (z below 1.7), it uses slot 1 at 70% when one player is present, or
 * 40% otherwise, and slot 2 for the rest; when not facing, it keeps range. A cooldown follows
 * either choice.
 */
using UnityEngine;

/// <summary>
/// ビックレッド(レッドバロン・イソモチナ)
/// </summary>
public class MOB_901084001 : LargeCreepAIBase 
{
  /// <summary>
  /// 新しい<see cref="MOB_901084001"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_901084001()
    : base()
  {}

  /// <summary>
  /// 戦闘時の敵の行動
  /// </summary>
  protected override void EnemyAttack()
  {
    Vector3 targetVec = GetAbsTargetVector();

    // 移動範囲外
    if (TargetDistance > (4.0f + TargetObject.BodyRadius))
    {
      // ヘイトリストから目標削除
      RemoveHate(TargetObject.ObjectID);
    }
    // 攻撃AIを取得
    else
    {
      // Example: with two players, 60% of in-range facing decisions use slot 2.
      if (TargetDistance < (3.5f + TargetObject.BodyRadius))
      {
        // 注視方向判定
        if (targetVec.z < 1.7f)
        {
          // プレイヤー数取得
          if (GetPlayerCount() == 1)
          {
            // 70%
            if (Probability(70))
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
          else
          {
            // 40%
            if (Probability(40))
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
        }
        // 非攻撃時
        else
        {
          // 距離調節AIを起動
          ActivateKeepRangeAI(1.5f, 2.0f, false, Random.Range(1.0f, 1.7f));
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
