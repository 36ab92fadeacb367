/*
 * Shows the experience bonus banner. Open writes the effect text with a multiplier of 2.0 and
 * starts a coroutine that rewrites the remaining-time label once a second, from BonusFinishTime
 * minus the current UTC time. The window closes once IsBonusTime turns false.
 */
using UnityEngine;
using System;
using System.Collections;

using Griffon;
using Griffon.Models;

/// <summary>
/// 経験値2倍ボーナスタイム.
/// </summary>
public class UIExpBonusTime : WindowBase
{		
    [SerializeField]
    private UILabel effectLabel;

    [SerializeField]
    private UILabel bonusTimeLabel;


    public override void Open()
    {
        base.Open();

        effectLabel.text = string.Format(StringTableHelper.GetStringData(43, 0), 2.0f);

        StartCoroutine(UpdateTimer());
    }

    public override void Close()
    {
        base.Close();
    }

    IEnumerator UpdateTimer()
    {
		var model = UserInfoModel.Get();
        string timeFormat = StringTableHelper.GetStringData(43, 1);
        while (model.IsBonusTime) {
			TimeSpan span = model.BonusFinishTime - System.DateTime.UtcNow;
            bonusTimeLabel.text = string.Format(
                timeFormat,
                span.Hours,
                span.Minutes,
                span.Seconds
            );
            
            yield return new WaitForSeconds(1.0f);
        }
        Close();
    }
}
