using UnityEngine;

/// <summary>
/// グリーンスライム
/// </summary>
public class MOB_906034201 : CreepAIBase 
{
  /// <summary>
  /// 新しい<see cref="MOB_906034201"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_906034201()
    : base()
  {}

  /// <summary>
  /// 戦闘時の敵の行動
  /// </summary>
  protected override void EnemyAttack()
  {
    // Same range as the female monster but keeps to 2.5 with a 1.5 value in place of 0.5.
    Vector3 targetVec = GetAbsTargetVector();

    // 攻撃AIを取得
    if (TargetDistance < (5.5f + TargetObject.BodyRadius))
    {
      // 注視方向判定
      if (targetVec.z < 1.0f)
      {
        // 攻撃AIを起動
        ActivateSkillAttackAI(AISKILL.SLOT_01);
      }
      // 非攻撃時
      else
      {
        // 距離調節AIを起動
        ActivateKeepRangeAI(2.5f, 1.5f, false, Random.Range(1.5f, 2.0f));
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
