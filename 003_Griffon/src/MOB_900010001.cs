using UnityEngine;

/// <summary>
/// ステット(スモールオークニーバス男性)
/// </summary>
public class MOB_900010001 : CreepAIBase
{
  /// <summary>
  /// 新しい<see cref="MOB_900010001"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_900010001()
    : base()
  {}

  /// <summary>
  /// 戦闘時の敵の行動
  /// </summary>
  protected override void EnemyAttack()
  {
    // Attacks in range only when z is under 1.0. Otherwise it backs off and cools down.
    Vector3 targetVec = GetAbsTargetVector();

    // 攻撃AIを取得
    if (TargetDistance < (1.3f + TargetObject.BodyRadius))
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
        SetActiveAction(new AIKeepRange(1.5f, 0.5f, false, Random.Range(0.5f, 1.5f)));
      }

      // クールタイム設定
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
