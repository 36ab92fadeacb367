using UnityEngine;

/// <summary>
/// レイン(スモールオークニーバス女性)
/// </summary>
public class MOB_900020001 : CreepAIBase
{
  /// <summary>
  /// 新しい<see cref="MOB_900020001"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_900020001()
    : base()
  {}

  /// <summary>
  /// 戦闘時の敵の行動
  /// </summary>
  protected override void EnemyAttack()
  {
    // Ranged attacker. Within 5.5 plus body radius it attacks or keeps about 2.5 away, then cools
    // down.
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
        ActivateKeepRangeAI(2.5f, 0.5f, false, Random.Range(1.5f, 2.0f));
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
