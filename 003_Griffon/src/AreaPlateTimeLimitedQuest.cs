/*
 * Shows a time-limited quest area with a countdown to the end of its schedule. Setup fills the
 * icon, name and attribute, then keeps the current time-limited schedule only if its code matches
 * the area's campaign code. With a match, a coroutine refreshes the remaining time once per
 * second; otherwise the label shows zero. Setting ScheduleInfo to null is what ends the coroutine
 * loop.
 */
using System;
using System.Collections;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Game.NewResources;
using Griffon.Models;
using GriffonData;
using UnityEngine;


public class AreaPlateTimeLimitedQuest : GriffonBehaviour
{
    [SerializeField]
    private UIQuestAreaIcon areaIcon;
    [SerializeField]
    private UISprite           attributeSprite;
    [SerializeField]
    private UILabel            areaNameLabel;
    [SerializeField]
    private UILabel            messageLabel;


    private ScheduleModelInfo  ScheduleInfo
    {
        get;
        set;
    }


    public void Setup(AreaParam param)
    {
        this.areaIcon.SetAreaIcon(param);
        this.areaNameLabel.text = param.masterData.name;

        this.attributeSprite.spriteName = ResourcesManager.GetAttributeSpriteName(param.masterData.attribute);

        this.ScheduleInfo = ScheduleModel.Get().GetInfoInSession(SCHEDULE_KIND.TimeLimitedQuest);

        // A schedule for another campaign is dropped, so this area never shows that campaign's end
        // time.
        if (this.ScheduleInfo != null && this.ScheduleInfo.Code != param.masterData.campaignCode)
        {
            this.ScheduleInfo = null;
        }

        if (this.ScheduleInfo != null)
        {
            StartCoroutine(this.UpdateLimitTimeCoroutine());
        }
        else
        {
            this.SetLimitTime(new TimeSpan(0L));
        }
    }

    private IEnumerator UpdateLimitTimeCoroutine()
    {
        while (this.ScheduleInfo != null)
        {
            UpdateLimitTime();

            yield return new WaitForSeconds(1.0f);
        }
    }

    private void UpdateLimitTime()
    {
        var time = this.ScheduleInfo.GetRemainingTimeTillEnd();

        this.SetLimitTime(time);

        // The countdown stops once less than one second remains.
        if (time.TotalSeconds < 1.0)
        {
            this.ScheduleInfo = null;
        }
    }

    private void SetLimitTime(TimeSpan time)
    {
        // The format shows only minutes and seconds; hours and days are counted in the minutes.
        string minutesText = string.Format(StringTableHelper.GetStringData(65, 17), (int)time.TotalMinutes, time.Seconds);
        // For 1 h 5 min 7 s remaining, minutesText receives 65 and 7 before being placed into the
        // message format.
        this.messageLabel.text = string.Format(StringTableHelper.GetStringData(65, 35), minutesText);
    }
}
