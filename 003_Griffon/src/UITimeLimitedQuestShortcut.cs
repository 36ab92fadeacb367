/*
 * Shows a shortcut for a time-limited quest area in one of two windows. While enabled it listens
 * to ScheduleModel changes and requests the schedule every requestTime seconds. Each change runs
 * Setup: if a current session's area is unlocked it opens the opened window with a countdown;
 * otherwise, if the next session's area is unlocked, it opens the closed window with the start
 * time; otherwise it closes both. The countdown ticks once a second while the opened window stays
 * open.
 */
using UnityEngine;
using System.Collections;
using System;
using GriffonData;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Game.NewResources;

using Griffon.Models;

/// <summary>
/// 期間限定アイコンショートカット.
/// </summary>
public class UITimeLimitedQuestShortcut : GriffonBehaviour
{
	[SerializeField] UILineUp lineup;
	[SerializeField] WindowBase closedWindow;
	[SerializeField] UILabel closedMessageLabel;
	[SerializeField] WindowBase openedWindow;
	[SerializeField] UILabel openedMessageLabel;
	/// <summary>
	/// Seconds between schedule requests in UpdateCoroutine.
	/// </summary>
	[SerializeField] float requestTime = 60.0f;

	/// <summary>
	/// クエスト区画識別子プロパティ.
	/// </summary>
	private QuestAreaIdentifier AreaId { get; set; }

	private ScheduleModelInfo ScheduleInfo { get; set; }

	void OnEnable()
	{
		// Subscribes before starting the polling loop; OnDisable removes this handler again.
		ScheduleModel.Get().OnChange += OnChangeSchedule;
		StartCoroutine(UpdateCoroutine());
	}

	void OnDisable()
	{
		ScheduleModel.Get().OnChange -= OnChangeSchedule;
	}

	/// <summary>
	/// 定期的に届くモデルの更新を待ちます.
	/// 通知が来ないこともあるので更新をリクエストします.
	/// </summary>
	/// <returns></returns>
	IEnumerator UpdateCoroutine()
	{
		var model = ScheduleModel.Get();
		while(true)
		{
			model.RequestSchedule(null);
			yield return new WaitForSeconds(requestTime);
		}
	}

	void OnChangeSchedule(ScheduleModel model)
	{
		Setup(model);
	}

	/// <summary>
	/// Setup.
	/// </summary>
	private void Setup(ScheduleModel model)
	{
		ScheduleModelInfo info;
		// A running session takes priority over the next scheduled one.
		info = model.GetInfoInSession(SCHEDULE_KIND.QuestLimited);
		if (info != null)
		{
			QuestAreaLocationData area = QuestAreaLocationTableHelper.GetQuestAreaLocationData(info.Code);
			// Only the unlock result is used here, and no callback is passed.
			if (QuestAreaParamManager.IsUnlockArea(area, null))
			{
				WindowBase.CloseWnd(closedWindow);
				WindowBase.OpenWnd(openedWindow);
				SetupOpened(info, area);
				Reposition();
				return;
			}
		}

		info = model.GetNextSchedule(SCHEDULE_KIND.QuestLimited);
		if (info != null)
		{
			QuestAreaLocationData area = QuestAreaLocationTableHelper.GetQuestAreaLocationData(info.Code);
			if (QuestAreaParamManager.IsUnlockArea(area, null))
			{
				SetupClosed(info, area);
				WindowBase.CloseWnd(openedWindow);
				WindowBase.OpenWnd(closedWindow);
				Reposition();
				return;
			}
		}

		// Reached when neither session exists or when each found area is locked.
		WindowBase.CloseWnd(closedWindow);
		WindowBase.CloseWnd(openedWindow);
		Reposition();
	}

	/// <summary>
	/// 表示したウィンドウの位置を移動させる.
	/// </summary>
	private void Reposition()
	{
		if (lineup == null)
		{
			return;
		}
		lineup.Reposition();
	}

	/// <summary>
	/// 期間外の設定.
	/// </summary>
	/// <param name="info"></param>
	/// <param name="area"></param>
	private void SetupClosed(ScheduleModelInfo info, QuestAreaLocationData area)
	{
		// A null area falls back to QuestAreaIdentifier.Default.
		AreaId = (area != null) ? area.id : QuestAreaIdentifier.Default;
		ScheduleInfo = info;
		if (closedMessageLabel != null)
		{
			// The start time is shown as local hour and minute; for example, a local start of
			// 14:05 gives 14 and 5.
			DateTime time = info.BeginAt.ToLocalTime();
			closedMessageLabel.text = string.Format(StringTableHelper.GetStringData(StringTableHelper.StringType.SystemMessage, (uint)StringTableHelper.SystemMessage.LeftTime), time.Hour, time.Minute);
		}
	}

	/// <summary>
	/// 期間内の設定.
	/// </summary>
	/// <param name="info"></param>
	/// <param name="area"></param>
	private void SetupOpened(ScheduleModelInfo info, QuestAreaLocationData area)
	{
		AreaId = (area != null) ? area.id : QuestAreaIdentifier.Default;
		ScheduleInfo = info;
		// Starts a new countdown each time the opened state is set up.
		StartCoroutine(UpdateLimitTimeCoroutine());
	}

	IEnumerator UpdateLimitTimeCoroutine()
	{
		while (openedWindow.IsOpen())
		{
			// Once less than one second remains, the loop waits a final second, asks the model to
			// refresh, and ends.
			if (!UpdateLimitTime())
			{
				yield return new WaitForSeconds(1.0f);
				ScheduleModel.Get().Refresh();
				break;
			}
			yield return new WaitForSeconds(1.0f);
		}
	}

	private bool UpdateLimitTime()
	{
		TimeSpan remainigTime = ScheduleInfo.GetRemainingTimeTillEnd();

		if (openedMessageLabel != null)
		{
			// With 1 h 2 min 5 s left, TotalMinutes 62.08 becomes 62 and Seconds gives 5.
			openedMessageLabel.text = string.Format(StringTableHelper.GetStringData(StringTableHelper.StringType.SystemMessage, (uint)StringTableHelper.SystemMessage.LeftTime), (int)remainigTime.TotalMinutes, remainigTime.Seconds);
		}

		// The minutes in the label include whole hours; false once less than one second is left.
		return (remainigTime.TotalSeconds >= 1.0);
	}
	
	private void OnClickClosed()
	{
		WebViewWindow.OpenWindow(UIWebView.GetUrl(UIWebView.UrlType.TimeLimitedQuest));
	}

	private void OnClickOpened()
	{
		// The area id and the transition function are set before the fade starts.
		QuestScene.SetAreaId(AreaId);
		QuestScene.SetFadeExecFunc(QuestScene.MoveScene_AreaMapToListMap);
		QuestScene.FadeInOut();
	}

	private void OnClickDetail()
	{
		WindowManager.PerformedToCreateAndWindow<QuestAreaDetail>(
			(window) =>
			{
				// Opens the detail window, then fills it from the area found by the stored id.
				AreaParam param = QuestAreaParamManager.FindAreaParam(AreaId);
				window.Open();
				window.Setup(param);
			});
	}


}
