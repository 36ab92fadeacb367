/*
 * Shows the bonus time added to the battle limit, and blinks while the bonus streak runs out. The
 * handler for BattleTimeLimit.LimitOfGame.OnChange shows the root when TimeStreak is positive,
 * writes the total extension in whole seconds, replays the scale tween and stops blinking. Each
 * frame, Update advances the streak, hides the display once it reaches zero, picks the blink rate,
 * and toggles the root at that rate.
 */
using UnityEngine;
using Griffon;
using Griffon.Models;

public class UIBtlBonusLimitTime : GriffonBehaviour
{
	[SerializeField]
    private GameObject rootObject = null;
	
	[SerializeField]
	private UILabel bonusTime = null;

	[SerializeField]
	private TweenScale scaleAnim = null;

	/// <summary>
	/// Below 4 s the display toggles every 0.5 s, and below 2 s every 0.25 s.
	/// </summary>
	[SerializeField]
    private float firstBlinkTime = 4f;

    [SerializeField]
    private float firstBlinkPitch = 0.5f;

    [SerializeField]
    private float secondBlinkTime = 2f;

    [SerializeField]
    private float secondBlinkPitch = 0.25f;

	/// <summary>
	/// Null means not blinking.
	/// </summary>
	private float? blinkPitch;
	/// <summary>
	/// Counts down to the next visibility toggle.
	/// </summary>
	private float blinkSwitchLimit = 0f;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
    {
        rootObject.SetActive(false);

        blinkPitch = null;

        BattleTimeLimit.LimitOfGame.OnChange += OnChangeBattleTime;
	}
	
	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		BattleTimeLimit.LimitOfGame.OnChange -= OnChangeBattleTime;
	}
	
	/// <summary>
	/// Raises the change battle time event.
	/// </summary>
	/// <param name="time">Time.</param>
	void OnChangeBattleTime(BattleTimeLimit time)
	{
		// The total extension is truncated to whole seconds for the label.
		var secound = (int) time.TotalExtensionTime;

		rootObject.SetActive((time.TimeStreak > 0f));

		if (rootObject.IsActiveInHierarchy()) {
			// 秒追加
			this.bonusTime.text = string.Format(StringTableHelper.GetStringData(80, 13), secound);
		}
		
		if (scaleAnim != null) {
			scaleAnim.Reset();
			scaleAnim.Play(true);
		}
		
        // A new extension stops any running blink until UpdateDisplay sees the streak near its end
        // again.
        blinkPitch = null;
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update()
    {
        BattleTimeLimit.LimitOfGame.UpdateTimeStreak();
		
        this.UpdateDisplay();

        this.UpdateBlink();
    }

    /// <summary>
    /// Updates the time.
    /// </summary>
    void UpdateDisplay()
    {
		var time = BattleTimeLimit.LimitOfGame.TimeStreak;

        // 時間経過が終わっていれば非表示
		if (time <= float.Epsilon) {
            blinkPitch = null;

            rootObject.SetActive(false);
            return;
        }

        // 時間切れが近づいていれば表示を点滅させる
		if ( time < firstBlinkTime) {
            if (time < secondBlinkTime) {
                blinkPitch = secondBlinkPitch;
            }
            else {
                blinkPitch = firstBlinkPitch;
            }
        }
    }

    /// <summary>
    /// Updates the blink.
    /// </summary>
    private void UpdateBlink()
    {
        if (blinkPitch == null) {
            return;
        }

        blinkSwitchLimit -= Time.deltaTime;

        // The limit starts at 0, so the first blink toggles on the first frame, and after that
        // every pitch seconds.
        if (blinkSwitchLimit < 0f) {
            rootObject.SetActive(!rootObject.IsActiveInHierarchy());
            blinkSwitchLimit = blinkPitch.Value;
        }
    }
}
