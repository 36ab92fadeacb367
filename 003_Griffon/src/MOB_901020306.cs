using UnityEngine;

/// <summary>
/// ムチのスライム
/// </summary>
public class MOB_901020306 : MOB_90102
{
  /// <summary>
  /// 新しい<see cref="MOB_901020306"/>クラスのインスタンスを生成します。
  /// </summary>
  public MOB_901020306()
    : base()
  {}

  /// <summary>
  /// 待機位置から移動状態への初期化処理
  /// </summary>
  protected override void InitSetMoveState()
  {
    SetDirection(Random.Range(1, 0));
  }
}
