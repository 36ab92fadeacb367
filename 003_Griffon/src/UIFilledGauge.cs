/*
 * Drives a filled sprite and a value label from a current value that either jumps to a target or
 * climbs toward it at a fixed rate. Setting MaxValue, NextValue or NowValue flags an update. While
 * the flag is set, Update recomputes the current value, sets the fill ratio and rewrites the
 * label. The flag clears once the target is reached.
 */
using UnityEngine;

/// <summary>
/// フィル画像を使用したゲージ
/// </summary>
public class UIFilledGauge : GriffonBehaviour
{
    [SerializeField] UIFilledSprite _gaugeSprite = null;
    [SerializeField] UILabel _valueLabel = null;

    [SerializeField] string _formatLabel = string.Empty;
    [SerializeField] bool _isLerpMove = false;

    float _nextValue = 0;
    float _nowValue = 0;

    float _maxValue = 100;

    /// <summary>
    /// Units per second added to the current value while _isLerpMove is on.
    /// </summary>
    public float _lerpRateSpeed = 1.0f;

    private bool _isUpdate = true;

    #region Property
    public float MaxValue
    {
        get { return _maxValue; }
        set
        {
            if (_maxValue != value)
            {
                _maxValue = value;
                _isUpdate = true;
            }
        }
    }

    public float NextValue
    {
        get { return _nextValue; }
        set
        {
            // The check compares with the current value, so assigning the value already shown is
            // ignored.
            if (_nowValue != value)
            {
                _nextValue = value;
                _isUpdate = true;
            }
        }
    }

    /// <summary>
    /// Jumps without animation, because the target is set to the same value.
    /// </summary>
    public float NowValue
    {
        get { return _nowValue; }
        set
        {
            if (_nowValue != value)
            {
                _nowValue = value;
                _nextValue = _nowValue;

                _isUpdate = true;
            }
        }
    }
    #endregion //Property

    void Update()
    {
        if (_isUpdate == true)
        {
            //ゲージ値更新
            UpdateGaugeValue();

            //ゲージ値の表示
            SetGaugeParams();
        }
    }

    /// <summary>
    /// ゲージ値更新
    /// </summary>
    public void UpdateGaugeValue()
    {
        // Targets above the maximum are capped to it.
        if (_maxValue < _nextValue)
        {
            _nextValue = _maxValue;
        }

        if (_isLerpMove == true)
        {
            var value = _lerpRateSpeed * Time.deltaTime;
            // The value only climbs. Example: max 100, now 20, target 50, speed 30 and a 0.5 s
            // frame give 35; the next frame passes 50 and snaps to it. A target below the current
            // value is reached on the first frame through the snap below.
            _nowValue += value;
        }
        else
        {
            _nowValue = _nextValue;
        }

        if (_nextValue <= _nowValue)
        {
            _nowValue = _nextValue;
            _isUpdate = false;
        }

        // The ratio is clamped to 0..1 before it becomes the fill amount.
        var gaugeValue = (_nowValue / _maxValue);
        var normalizeValue = Mathf.Clamp(gaugeValue, 0.0f, 1.0f);

        _gaugeSprite.fillAmount = normalizeValue;
    }

    /// <summary>
    /// ゲージ値表示
    /// </summary>
    public void SetGaugeParams()
    {
        string showValue = string.Empty;
        if (string.IsNullOrEmpty(_formatLabel) == false)
        {
            // The value is truncated to an integer, so 35.7 is shown as 35.
            showValue = string.Format(_formatLabel, (int)_nowValue);
        }
        else
        {
            showValue = ((int)_nowValue).ToString();
        }

        UIUtility.SetLabelText(_valueLabel, showValue);
    }
}
