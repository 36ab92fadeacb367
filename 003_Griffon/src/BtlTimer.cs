/*
 * Writes the battle time as text on one of two labels every frame unless IsPause is set.
 * IsCountDown picks the countdown label showing remaining time; otherwise the battle timer label
 * shows elapsed time in quest-style mode and remaining time in other modes. A result start pauses
 * and deactivates the timer, while a PvP round end only pauses it.
 */
using System;
using Griffon.Models;

public class BtlTimer : GriffonBehaviour
{
    [UnityEngine.SerializeField]
    private UILabel battleTimerLabel;

    [UnityEngine.SerializeField]
    private UILabel countDownLabel;

    public bool IsPause
    {
        get;
        set;
    }

    public bool IsCountDown
    {
        get;
        set;
    }

    private void Awake()
    {
        BtlUIMain uiMain = MonoInstance<BtlUIMain>.GetInstance();
        if (uiMain != null)
        {
            uiMain.notify_result_start += OnNotifyResultStart;
            uiMain.NotifyPvPRoundEnd += this.OnNotifyPvPRoundEnd;
        }

        // Both flags start false, so the normal battle timer runs until another component sets
        // them.
        this.IsCountDown = false;
        this.IsPause = false;
    }

    void OnDestroy()
    {
        BtlUIMain uiMain = MonoInstance<BtlUIMain>.GetInstance();
        if (uiMain != null)
        {
            uiMain.notify_result_start -= OnNotifyResultStart;
            uiMain.NotifyPvPRoundEnd -= this.OnNotifyPvPRoundEnd;
        }
    }

    private void Update()
    {
        if (this.IsPause)
        {
            return;
        }

        if (this.IsCountDown)
        {
            UpdateCountDown();
        }
        else
        {
            UpdateBattleTimer();
        }
    }

    void UpdateBattleTimer()
    {
        if (this.battleTimerLabel == null)
        {
            return;
        }

        BattleTime battleTimer = BattleTime.LengthOfGame;
        if (GameMainObject.GetInstance().IsQuestStyleMode)
        {
            UpdateTime(battleTimer.NowElapsedTime, battleTimerLabel);
        }
        else
        {
            UpdateTime(battleTimer.NowRemainingTime, battleTimerLabel);
        }
    }

    void UpdateCountDown()
    {
        if (this.countDownLabel == null)
        {
            return;
        }

        BattleTime battleTimer = BattleTime.LengthOfGame;

        UpdateTime(battleTimer.NowRemainingTime, countDownLabel);
    }

    void UpdateTime(TimeSpan time, UILabel label)
    {
        // Minutes ignores whole hours, so 1 h 5 min 3 s shows as "5 : 03".
        int min = time.Minutes;
        int second = time.Seconds;

        // Minutes are not padded; seconds use "00" for zero and positive values and the "[00]"
        // section for negative ones, so -7 shows as "[07]" without a minus sign.
        label.text = min + " : " + second.ToString("00;[00]");
    }

    void OnNotifyResultStart(string result)
    {
        this.IsPause = true;
        // Unlike a round end, the result also hides the timer.
        gameObject.SetActive(false);
    }

    void OnNotifyPvPRoundEnd()
    {
        // The label keeps its last text, and nothing here clears IsPause again.
        this.IsPause = true;
    }
}
