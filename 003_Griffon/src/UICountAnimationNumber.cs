/*
 * Shows an integer on a UILabel, either set at once or counted from a start value to an end value
 * over CountSpeed seconds, as plain digits or as minutes:seconds. SetNumber sets a per-second
 * rate, and Update moves the shown value each frame, clamping at the goal.
 */
using UnityEngine;


/// <summary>
/// 数値が切り替わるアニメーション
/// </summary>
public class UICountAnimationNumber : GriffonBehaviour
{
  /// <summary>
  /// 数値種類
  /// </summary>
  public enum NumberDisplayType
  {
    /// <summary>
    /// 数値
    /// </summary>
    Number,
    /// <summary>
    /// 時間
    /// </summary>
    Time
  }

  /// <summary>
  /// 数字の更新速度
  /// </summary>
  [SerializeField]
  private float CountSpeed = 1.0f;

  /// <summary>
  /// カウントアップを再生するか
  /// </summary>
  [SerializeField]
  private bool IsPlayAnimation = true;

  /// <summary>
  /// 表示する数値の種類
  /// </summary>
  [SerializeField]
  public NumberDisplayType DisplayType;

  public UILabel NumberLabel { get; set; }
  private float displayValue;
  private float targetValue;
  private float addValuePerSecond;


  void Awake()
  {
    if (NumberLabel == null)
    {
      // Falls back to a UILabel on the same object when none was assigned before Awake.
      NumberLabel = this.gameObject.GetComponent<UILabel>();
    }
  }


  /// <summary>
  /// 表示開始数とゴール数を指定して開始させる
  /// </summary>
  /// <param name="start">表示開始数</param>
  /// <param name="end">ゴール数</param>
  public void SetNumber(int start, int end)
  {
    // A zero or negative duration, or animation turned off, jumps straight to end.
    if (CountSpeed <= 0.0f || IsPlayAnimation == false)
    {
      SetNumber(end);
    }
    else
    {
      displayValue = start;
      targetValue = end;
      // The rate makes the count take CountSpeed seconds whatever the distance: start 0, end 100
      // and CountSpeed 2 give 50 per second.
      addValuePerSecond = ( end - start ) / CountSpeed;
      UpdateLabel();
    }
  }

  /// <summary>
  /// 数値を直接指定して数字を切り替える
  /// </summary>
  /// <param name="number">数値</param>
  public void SetNumber(int number)
  {
    displayValue = number;
    targetValue = number;
    addValuePerSecond = 0.0f;
    UpdateLabel();
  }

  public void Update()
  {
    UpdateNumber();
  }


  /// <summary>
  /// 数値を更新する
  /// </summary>
  private void UpdateNumber()
  {
    // プラスでもマイナスでも0に近いなら何もしない
    if (Mathf.Abs( addValuePerSecond ) < float.Epsilon)
    {
      return;
    }

    displayValue += addValuePerSecond * Time.deltaTime;

    // プラスならカウントアップなので、目標の数値よりも超えていないか？
    if (addValuePerSecond > 0.0f)
    {
      // On overshoot the value snaps to the goal and the rate is zeroed, so later Updates return
      // early.
      if (targetValue < displayValue)
      {
        displayValue = targetValue;
        addValuePerSecond = 0.0f;
      }
    }
    // マイナスならカウントダウンなので、目標の数値よりも小さくなっていないか？
    else
    {
      if (targetValue > displayValue)
      {
        displayValue = targetValue;
        addValuePerSecond = 0.0f;
      }
    }

    UpdateLabel();
  }


  /// <summary>
  /// ラベルの表示を更新する
  /// </summary>
  private void UpdateLabel()
  {
    if (this.DisplayType == NumberDisplayType.Time)
    {
      // Time shows whole minutes and two-digit seconds, so 125 becomes "2:05".
      int min = (int)displayValue / 60;
      int sec = (int)displayValue % 60;
      NumberLabel.text = string.Format("{0:d}:{1:d2}", min, sec);
    }
    else
    {
      NumberLabel.text = string.Format( "{0:d}", (int)displayValue );
    }
  }
}
