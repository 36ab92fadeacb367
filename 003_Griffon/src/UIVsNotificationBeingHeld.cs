/*
 * Keeps a "battle being held" sign in sync with the PvP schedule. Each enable starts a coroutine
 * that waits one frame, refreshes, then refreshes again every second. Each refresh hides the sign
 * until the versus menu has been released. Otherwise it opens the sign and keeps it only while a
 * session of the kind chosen by targetType is running. Pressing the button goes to the versus
 * screen.
 */
using System;
using System.Collections;
using UnityEngine;

public class UIVsNotificationBeingHeld : GriffonBehaviour
{
    [SerializeField]
    UILabel timeLabel = null;
    [SerializeField]
    UILabel messageLabel = null;
    [SerializeField]
    WindowBase sign = null;
    /// <summary>
    /// Chooses which running session kinds count: any session, only PVP_GLORY_BATTLE, or only
    /// PVP_GUILD_BATTLE.
    /// </summary>
    [SerializeField]
    TargetType targetType = TargetType.AllBattle;

    enum TargetType
    {
        AllBattle = 0,
        NormalBattleOnly,
        GuildBattleOnly,
    }

    void OnEnable()
    {
        StartCoroutine(UpdateTime());
    }

    IEnumerator UpdateTime()
    {
        yield return null;

        var model = Griffon.Models.ScheduleModel.Get();

        OnChangeNotification(model);

        while (true)
        {
            yield return new WaitForSeconds(1.0f);

            OnChangeNotification(model);
        }
    }

    void OnDisable()
    {
    }

    void OnChangeNotification(Griffon.Models.ScheduleModel model)
    {
        if (!EventScriptTutorial.IsReleasedVsMenu())
        {
            WindowBase.CloseWnd(sign);
            return;
        }

        // The sign is opened first and closed again below when no matching session runs.
        WindowBase.OpenWnd(sign);

        int session_id;
        TimeSpan timeSpan;
        bool battle = false;
        // A null result means no PvP session is in progress. The span and session id are filled by
        // the model.
        var schedule_kind = model.IsInPvpSession(out timeSpan, out session_id);

        switch (targetType)
        {
            case TargetType.AllBattle:
                battle = schedule_kind.HasValue;
                break;
            case TargetType.NormalBattleOnly:
                battle = schedule_kind.HasValue && schedule_kind.Value == Solleren.Griffon.Network.SCHEDULE_KIND.PVP_GLORY_BATTLE;
                break;
            case TargetType.GuildBattleOnly:
                battle = schedule_kind.HasValue && schedule_kind.Value == Solleren.Griffon.Network.SCHEDULE_KIND.PVP_GUILD_BATTLE;
                break;
        }

        if (battle)
        {
            messageLabel.text = StringTableHelper.GetStringData(59, 36);
            // Uses the Minutes and Seconds components of the span, padded to two digits. A span of
            // 1:05:07 shows as 05:07, because the hour part is dropped.
            timeLabel.text = string.Format("{0:s} {1:d2}:{2:d2}", StringTableHelper.GetStringData(59, 37), timeSpan.Minutes, timeSpan.Seconds);
        }
        else
        {
            WindowBase.CloseWnd(sign);
            return;
        }
    }

    void OnButton(GameObject gameobject)
    {
        GameMainObject.GoToVs();
    }
}
