/*
 * Shows an event monster sign while the user is in a guild and an event monster schedule is in
 * session. The check repeats every updateTime seconds, 60 by default. OnEnable hides the sign
 * first, and the coroutine runs its first check at once.
 */
using Griffon.Models;
using UnityEngine;
using System.Collections;
using Solleren.Griffon.Network;

public class UISimpleEventMonsterSign : GriffonBehaviour
{
    [SerializeField]
    private WindowBase signWnd;

    [SerializeField]
    private float updateTime = 60;

    public void OnClose()
    {
        WindowBase.CloseWnd(signWnd);
    }

    private void Awake()
    {
        signWnd.gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        signWnd.gameObject.SetActive(false);
        StartCoroutine(UpdateEventMonsterInfoCoroutine());
    }

    private void OnDisable()
    {
    }

    private IEnumerator UpdateEventMonsterInfoCoroutine()
    {
        while (true)
        {
            UpdateEventMonsterInfo();

            yield return new WaitForSeconds(updateTime);
        }
    }

    private void UpdateEventMonsterInfo()
    {
        if (IsValidEventMonster())
        {
            WindowBase.OpenWnd(signWnd);
        }
        else
        {
            WindowBase.CloseWnd(signWnd);
        }
    }

    /// <summary>
    /// Static, so no instance is needed. A user with no guild gets false before ScheduleModel is
    /// asked.
    /// </summary>
    public static bool IsValidEventMonster()
    {
        if (!UserInfoModel.Get().IsJoinedGuild())
        {
            return false;
        }
        var scheduleModelInfo = ScheduleModel.Get().GetInfoInSession(SCHEDULE_KIND.EVENT_MONSTER);
        return scheduleModelInfo != null;
    }

    private void OnBtnClick(GameObject gameobject)
    {
        // Opens the web view at the URL for UrlType.EventMonster.
        WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.EventMonster));
    }
}
