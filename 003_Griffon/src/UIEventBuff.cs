/*
 * Hosts up to three buff banners as children of one window: experience bonus time, PvP bonus and
 * the scheduled daily bonus. _CheckAndCreate builds each banner from its prefab at most once,
 * inactive, based on the current user and schedule models. _Open then opens the container and
 * every banner built so far. The static CheckAndOpen and CheckAndCreate reach the EventBuff window
 * through WindowManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Griffon;
using Griffon.Models;

public class UIEventBuff : WindowBase
{	
    [SerializeField]
    private GameObject startDashPrefab;

    [SerializeField]
    private GameObject scheduledEventPrefab;

    [SerializeField]
    private GameObject pvpBonusPrefab;

    private UIExpBonusTime startDash;
    private UIScheduledEventTime scheduledEvent;
    private UIPvPBonus pvpBonus;
    
    [SerializeField]
    private float closeWaitTime = 0.5f;

    private void Awake()
    {
        // Children start inactive so no banner shows before _Open.
        this.gameObject.SetActiveForChildren(false);
    }

    public override void Open()
    {
        // Banners are hidden again on every open; only _Open turns them back on through their own
        // Open.
        this.ManageOpen();
        if(startDash != null) { startDash.gameObject.SetActive(false); }
        if(scheduledEvent != null) { scheduledEvent.gameObject.SetActive(false); }
        if(pvpBonus != null) { pvpBonus.gameObject.SetActive(false); }
    }

    public override void Close()
    {
        if(startDash != null) { startDash.Close(); }
        if(scheduledEvent != null) { scheduledEvent.Close(); }
        if(pvpBonus != null) { pvpBonus.Close(); }

        // The container's own ManageClose runs closeWaitTime seconds (0.5 by default) after the
        // banners were told to close.
        StartCoroutine(CloseCoroutine());
    }

    IEnumerator CloseCoroutine()
    {
        yield return new WaitForSeconds(closeWaitTime);

        this.ManageClose();
    }

    /// <summary>
    /// With create false, only banners already built are opened.
    /// </summary>
    public static void CheckAndOpen(bool create)
    {
        WindowManager.PerformedToCreateAndWindow<UIEventBuff>((UIEventBuff wnd)=> {
            if(create){
                wnd._CheckAndCreate();
            }

            wnd._Open();
        }, Window.WindowIndex.EventBuff);
    }

    /// <summary>
    /// Opens only the container, not the banners, so newly built banners stay inactive until _Open.
    /// </summary>
    public static void CheckAndCreate()
    {
        WindowManager.PerformedToCreateAndWindow<UIEventBuff>((UIEventBuff wnd)=> {
            if(!wnd.IsOpen()){
                wnd.Open();
            }

            wnd._CheckAndCreate();
        }, Window.WindowIndex.EventBuff);
    }

    public void _CheckAndCreate()
    {
		UserInfoModel model = UserInfoModel.Get();
		// Bonus time takes precedence: the PvP banner is considered only when IsBonusTime is
		// false, while the scheduled banner is checked on its own.
		if (model.IsBonusTime) {
			if(startDash == null){
				startDash = Create<UIExpBonusTime>(startDashPrefab);
				startDash.gameObject.SetActive(false);
			}
		}
		else if(model.PvPBuffable && EventScriptTutorial.IsReleasedVsMenu() && pvpBonus == null){
			pvpBonus = Create<UIPvPBonus>(pvpBonusPrefab);
			pvpBonus.gameObject.SetActive(false);
		}
		
		if(model.IsJoinedGuild()) {
			var list = ScheduleModel.Get().GetInSessionDailyBonusList();
			if(list.Count > 0 && scheduledEvent == null){
				scheduledEvent = Create<UIScheduledEventTime>(scheduledEventPrefab);
				scheduledEvent.gameObject.SetActive(false);
			}
		}
    }

    public void _Open()
    {
        if(!IsOpen()){
            Open();
        }

        if(startDash != null) { startDash.Open(); }
        if(scheduledEvent != null) { scheduledEvent.Open(); }
        if(pvpBonus != null) { pvpBonus.Open(); }
    }

    private T Create<T>(GameObject prefab) where T : WindowBase
    {
        GameObject go = (GameObject)GameObject.Instantiate(prefab);
        go.name = prefab.name;
        // Assigning transform.parent keeps the world pose, so the prefab's local position,
        // rotation and scale are copied back afterwards.
        go.transform.parent        = this.transform;
        go.transform.localPosition = prefab.transform.localPosition;
        go.transform.localRotation = prefab.transform.localRotation;
        go.transform.localScale    = prefab.transform.localScale;

        return go.GetComponent<T>();
    }
}
