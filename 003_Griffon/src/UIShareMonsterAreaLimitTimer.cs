/*
 * Opens a label that counts down the shared monster campaign's remaining time, reading the model
 * again and reformatting the label once a second for as long as the coroutine runs.
 */
using System;
using System.Collections;
using GriffonData;
using Solleren.Griffon.Network;
using Griffon.Models;

public class UIShareMonsterAreaLimitTimer : WindowBase
{
	[UnityEngine.SerializeField] UILabel limitTimeLabel;
	[UnityEngine.SerializeField] int formatStrCategory = 72;
	[UnityEngine.SerializeField] int formatStrId = 22;

	public void Open(GriffonData.QuestAreaIdentifier areaId)
	{
		WindowBase.OpenWnd(this);

		StartCoroutine(UpdateTimer());
	}
	
	IEnumerator UpdateTimer()
	{
		string limitTimeFormat = StringTableHelper.GetStringData((uint)formatStrCategory, (uint)formatStrId);

		SharedMonsterCampaignTimeModel	model = SharedMonsterCampaignTimeModel.Get();
		int								min = 0;
		int								second = 0;

		while(true)
		{
			TimeSpan	diff = model.GetLimitTime();
			
			// A negative time shows as 00:00. The minutes include any whole hours and days left.
			if(diff.TotalSeconds < 0)
			{
				min = 0;
				second = 0;
			}
			else
			{
				// Minutes are the truncated total minutes: 1 h 2 min 5 s left gives min 62 and
				// second 5, which fill the string table entry's two slots.
				min = (int)diff.TotalMinutes;
				second = diff.Seconds;
			}

			limitTimeLabel.text = string.Format(limitTimeFormat, min, second);

			yield return new UnityEngine.WaitForSeconds(1f);
		}
	}	
}
