/*
 * Shows the description of the first daily bonus in session and refreshes it every 300 seconds (60
 * * 5) while open. It closes itself once the list is empty; UpdateEvent's return value drives that
 * loop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Griffon;
using Griffon.Models;

/// <summary>
/// 開催中イベント表示.
/// </summary>
public class UIScheduledEventTime : WindowBase
{		
    [SerializeField]
    private UILabel effectLabel;

    public override void Open()
    {
        base.Open();

        StartCoroutine(UpdateEventList());
    }

    public override void Close()
    {
        base.Close();
    }

    IEnumerator UpdateEventList()
    {
		while(UpdateEvent(ScheduleModel.Get().GetInSessionDailyBonusList())) {
			yield return new WaitForSeconds(60 * 5);
		}
		Close();
    }
	
	private bool UpdateEvent(List<ScheduleModelInfo> event_list)
	{
		if (event_list.Count == 0) {
			return false;
		} else {
			ScheduleModelInfo info = event_list[0];
	
	        effectLabel.text = info.Description;
			return true;
		}
	}
}
