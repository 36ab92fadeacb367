/*
 * Shows progress for an event monster session: the current monster picture, the bounty item,
 * buster points, the monster count, and total and daily gauges. OnEnable subscribes to
 * EventMonsterModel.OnChange. While a session is running, it opens the window, draws the current
 * model state and starts a coroutine that keeps requesting updates; each OnChange redraws through
 * UpdateProgress. Outside a session the window is deactivated.
 */
using System;
using Solleren.Griffon.Network;
using Griffon.Models;
using Game.NewResources;
using UnityEngine;
using System.Collections;

public class UISimpleEventMonsterProgress : GriffonBehaviour
{
    [SerializeField]
    private UIMonsterIcon EventMonsterIcon;

    [SerializeField]
    private UILabel MyBusterCount;

    [SerializeField]
    private UILabel EventMonsterNumberProgress;

    [SerializeField]
    private GriffonData.StringData EventMonsterNumberFormat;

    [SerializeField]
    private GaugeBase TotalProgress;

    [SerializeField]
    private GaugeBase DailyProgress;

    [SerializeField]
    private UIItemIconRoot ItemIconRoot;

    [SerializeField]
    private EventMonsterTextureInfo[] textureInfo;

    [SerializeField]
    private GameObject DailyMax;

    [SerializeField]
    private WindowBase eventMonsterProgress;

    [SerializeField]
    private float requestWaitTime = 1.0f;

    /// <summary>
    /// Starts at uint.MaxValue, which no int monster number equals, so the first texture check
    /// always goes ahead.
    /// </summary>
    private uint activeEventMonsterNumber = uint.MaxValue;
    private ResourcesManager.LoadNotification loadNotification = new ResourcesManager.LoadNotification();

    private bool IsBeingHeld
    {
        get;
        set;
    }

    private void OnDestroy()
    {
        // Drops the load notification's result callback when the object is destroyed.
        loadNotification.OnResult = null;
    }

    private void OnEnable()
    {
        EventMonsterModel.Get().OnChange += UpdateProgress;

        IsBeingHeld = EventMonsterModel.Get().InSession();

        if (IsBeingHeld)
        {
            eventMonsterProgress.Open();
            UpdateProgress(EventMonsterModel.Get());
            StartCoroutine(UpdateEventMonsterDisplay());
        }
        else
        {
            eventMonsterProgress.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        EventMonsterModel.Get().OnChange -= UpdateProgress;
    }

    private IEnumerator UpdateEventMonsterDisplay()
    {
        // The session flag is refreshed before each request. When it turns false, the request
        // check still runs and one more wait passes before the window closes.
        while (IsBeingHeld)
        {
            IsBeingHeld = EventMonsterModel.Get().InSession();
            UpdateRequestProgressTimer();
            yield return new WaitForSeconds(requestWaitTime);
        }

        eventMonsterProgress.Close();
    }

    private void UpdateRequestProgressTimer()
    {
        // A request is sent only when CanUpdateRequest allows it, so a poll every requestWaitTime
        // seconds does not always mean a request.
        if (EventMonsterModel.Get().CanUpdateRequest()) EventMonsterModel.Get().Request();
    }

    private void UpdateProgress(EventMonsterModel model)
    {
        SwitchEventMonsterTexture(model.ActiveMonsterNumber);
        SetBountyItemIcon(model);
        SetProgress(model);
    }

    private void SwitchEventMonsterTexture(int monsterNumber)
    {
        if (activeEventMonsterNumber == monsterNumber) return;

        uint textureId = GetTextureId(monsterNumber);

        // Zero means no textureInfo entry matched, and the current picture is kept.
        if (textureId == 0) return;

        EventMonsterIcon.SetupPicture(textureId);
    }

    [Serializable]
    private class EventMonsterTextureInfo
    {
        public int EventMonsterNumber;
        public int EventMonsterTextureID;
    }

    private uint GetTextureId(int monsterNumber)
    {
        // Scans in order and returns the first matching entry's ID, or 0 if none matches; entries
        // {1→501, 2→502} map monster 2 to 502.
        for (int i = 0; i < textureInfo.Length; i++)
        {
            if (textureInfo[i].EventMonsterNumber == monsterNumber) return (uint)textureInfo[i].EventMonsterTextureID;
        }

        return 0;
    }

    private void SetBountyItemIcon(EventMonsterModel model)
    {
        // Stacked items go through SetStackItem and every other item type through SetItem.
        if (model.BountyItemType == ITEM_TYPE.STACKED)
        {
            ItemIconRoot.SetStackItem(model.BountyItemID);
        }
        else
        {
            ItemIconRoot.SetItem(model.BountyItemID);
        }
    }

    private void SetProgress(EventMonsterModel model)
    {
        MyBusterCount.text = model.MyBusterPoint.ToString();
        EventMonsterNumberProgress.text = string.Format(StringTableHelper.GetStringData(EventMonsterNumberFormat), model.ActiveMonsterNumber, model.TotalMonsterCount);

        // Both gauges take percentages against a maximum of 100, so 37 fills 37 percent.
        TotalProgress.NowValue = model.TotalProgressPercentage;
        TotalProgress.MaxValue = 100;

        DailyProgress.NowValue = model.DailyProgressPercentage;
        DailyProgress.MaxValue = 100;

        UIUtility.SetActive(DailyMax, model.IsMonserMax());
    }

    private void OnBtnClick(GameObject gameobject)
    {
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.EventMonster));
    }
}
