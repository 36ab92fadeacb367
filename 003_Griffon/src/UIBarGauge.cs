/*
 * Extends the base gauge by writing its current value into a label on each frame the base flags an
 * update. When the value equals the maximum, it tints the label and switches on a set of frame
 * objects.
 */
using UnityEngine;

/// <summary>
/// バーゲージクラス
/// </summary>
public class UIBarGauge : GaugeBase
{
    [SerializeField] private UILabel _text = null;

    /// <summary>ゲージ数字Formatter文字列</summary>
    [SerializeField] private string _format = null;

    /// <summary>ゲージ数字Formatter文字列(Max時)</summary>
    [SerializeField] private string _formatMax = null;
    [SerializeField] private GameObject[] maxFrames = null;
    [SerializeField] private Color normalTextColor = Color.white;
    [SerializeField] private Color maxTextColor = Color.white;

    #region Property
    /// <summary>Maxかどうか</summary>
    private bool IsMax { get { return (NowValue == MaxValue); } }
    #endregion //Property

    #region Method

    /// <summary>
    /// 更新
    /// </summary>
    public override void Update()
    {
        if (IsUpdate)
        {
            base.Update();

            //ゲージ数値表示
            SetGaugeParams();
        }
    }
    /// <summary>
    /// ゲージ数値表示
    /// </summary>
    protected void SetGaugeParams()
    {
        bool isMax = IsMax;

        //現在値テキスト更新
        if (_text != null)
        {
            _text.text = string.Format(GetTextFormat(), NowValue);
            _text.color = isMax ? maxTextColor : normalTextColor;
        }

        // Every max frame is switched on each update: on at max, off otherwise.
        if (maxFrames != null)
        {
            for (int i = 0; i < maxFrames.Length; ++i)
            {
                maxFrames[i].SetActive(isMax);
            }
        }
    }

    /// <summary>
    /// Falls back from the max format to the normal format and then to "{0}". With _format "{0}/10"
    /// and NowValue 7 the label reads "7/10"; at max, a _formatMax of "MAX" shows "MAX".
    /// </summary>
    private string GetTextFormat()
    {
        if (IsMax == true && string.IsNullOrEmpty(_formatMax) == false)
        {
            return _formatMax;
        }

        if (string.IsNullOrEmpty(_format) == false)
        {
            return _format;
        }

        return "{0}";
    }
    #endregion //Method
}
