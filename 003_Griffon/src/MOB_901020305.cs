using UnityEngine;

/// <summary>
/// コブのスライム
/// </summary>
public class MOB_901020305 : MOB_90102
{
  /// <summary>
  /// 新しい<see cref="MOB_901020305"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_901020305()
    : base()
  {}

  /// <summary>
  /// 待機位置から移動状態への初期化処理
  /// </summary>
  protected override void InitSetMoveState()
  {
    // ローテーション方向を決定
    SetDirection(Random.Range(0, 1));
  }
}
