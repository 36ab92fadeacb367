/*
 * Counts down to an end time given by SetEndTime, showing days, hours or minutes left in a label
 * and tinting a background by threshold. A coroutine started on enable waits until an end time has
 * been set, then refreshes every timeUpdateInterval seconds. When the rounded-up minutes reach
 * zero it raises OnReachedTimeLimit once and stops. Disabling the object stops the coroutine.
 */
using System;
using System.Collections;
using Griffon;
using UnityEngine;


/// <summary>
/// 残り有効時間を表示する
/// </summary>
public class UIRemainingTime : GriffonBehaviour
{
  #region SerializeField

  /// <summary>
  /// 残り時間
  /// </summary>
  [SerializeField]
  private UILabel timeLabel;

  /// <summary>
  /// 背景用Sprite
  /// </summary>
  [SerializeField]
  private UISprite backgroundSprite;

  /// <summary>
  /// 色を切り替える時間（単位：分）。
  /// </summary>
  [SerializeField]
  private int[] colorThresholds;

  /// <summary>
  /// 色を切り替える時間で設定した数の色を設定する。
  /// </summary>
  [SerializeField]
  private Color[] colors;

  /// <summary>
  /// 表示時間更新間隔
  /// </summary>
  [SerializeField]
  private float timeUpdateInterval = 1.0f;

  #endregion

  #region Fields

  /// <summary>
  /// Held in UTC and compared with DateTime.UtcNow.
  /// </summary>
  private System.DateTime EndAt = System.DateTime.MinValue;

  #endregion

  #region Properties

  private bool IsInitialize { get; set; }

  #endregion

  #region Events

  public event Action<UIRemainingTime> OnReachedTimeLimit;

  #endregion


  #region UnityEvents

  protected virtual void OnEnable()
  {
    this.coroutine = this.UpdateTime();
    this.StartCoroutine(this.coroutine);
  }

  void OnDisable()
  {
    this.StopCoroutine(this.coroutine);
  }

  #endregion

  #region Other Event Handlers

  private System.Collections.IEnumerator coroutine;

  IEnumerator UpdateTime()
  {
    while (!this.IsInitialize) yield return null;

    while (true)
    {
      if (this.UpdateDisplayTime()) break;

      yield return new WaitForSeconds(this.timeUpdateInterval);
    }
  }

  #endregion


  #region Methods

  public void SetEndTime( DateTime? endAt )
  {
    if (endAt.HasValue)
    {
      // Local and unspecified times are converted to UTC.
      EndAt = endAt.Value.ToUniversalTime();

      IsInitialize = true;

      // Restarts the countdown on an active display, as it may already have stopped at zero.
      if (this.isActiveAndEnabled)
      {
        this.StopCoroutine(this.coroutine);
        this.coroutine = this.UpdateTime();
        this.StartCoroutine(this.coroutine);
      }
    }

    // A null end hides the object, which stops the countdown through OnDisable. A value shows it,
    // and if the object was inactive, OnEnable then starts a countdown.
    this.gameObject.SetActive( endAt.HasValue );
  }

  #endregion


  #region Methods

  /// <summary>
  /// 残り時間（単位：分）。切り上げる。
  /// </summary>
  private int GetRemainingMinutes()
  {
    DateTime now = DateTime.UtcNow;

    if (EndAt <= now)
    {
      return 0;
    }

    TimeSpan diff = EndAt - now;
    int minutes = (int)diff.TotalMinutes;

    // 切り上げる
    if (diff.Seconds > 0)
    {
      // Rounds up on leftover seconds, so 2 min 30 s gives 2, then 3. A sub-second remainder such
      // as 2 min 0.5 s is not counted and stays 2.
      ++minutes;
    }

    return minutes;
  }


  /// <summary>
  /// TimeLabel の表示を更新する。
  /// </summary>
  /// <returns>残り時間が0になったらtrue。更新されていればfalse。</returns>
  private bool UpdateDisplayTime()
  {
    string str;
    int minutes = this.GetRemainingMinutes();
    // 日
    if (minutes >= 1440)
    {
      // Whole days, rounded down: 3000 minutes shows 2.
      int day = minutes / 1440;
      str = string.Format(StringTableHelper.GetStringData(100, 46), day);
    }
    // 時
    else if (minutes >= 60)
    {
      int hour = minutes / 60;
      str = string.Format(StringTableHelper.GetStringData(100, 47), hour);
    }
    // 分. 0分を書いてもしょうがない。
    else if (minutes > 0)
    {
      // Here minutes is below 60, so the modulo leaves it unchanged.
      int min = minutes % 60;
      str = string.Format(StringTableHelper.GetStringData(100, 48), min);
    }
    // 0分
    else
    {
      str = StringTableHelper.GetStringData(100, 49);
    }

    this.timeLabel.text = str;

    this.backgroundSprite.color = this.GetBackgroundColor(minutes);

    // 終了
    if (minutes <= 0)
    {
      // Zero minutes raises the event once and returns true, ending the coroutine.
      if (this.OnReachedTimeLimit != null)
      {
        this.OnReachedTimeLimit( this );
      }

      return true;
    }

    return false;
  }

  /// <summary>
  /// <see cref="colorThresholds"/>に基づいた色を取得する。
  /// </summary>
  /// <param name="time">時間（単位：分）。</param>
  private Color GetBackgroundColor(int time)
  {
    // colorThresholds 1, 2 ... n-1, 0    0は終点。無制限。
    for (int i = 0; i < this.colorThresholds.Length; ++i)
    {
      // The first threshold above time, or a 0 threshold, picks the colour at the same index. With
      // {10, 60, 0}, 5 gives colors[0], 30 gives colors[1] and 500 gives colors[2]; a missing
      // colour or no match gives white.
      int t = this.colorThresholds[i];
      if (t == 0 || time < t)
      {
        return i < this.colors.Length ? this.colors[i] : Color.white;
      }
    }

    return Color.white;
  }
  #endregion
}
