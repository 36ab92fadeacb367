/*
 * Fills a fixed row of job icon slots from a job list, in list order, and hides the slots left
 * over.
 */
using UnityEngine;
using System.Collections.Generic;
using Solleren.Griffon.Network;

public class UIEquipedJobIconList : UILineUp
{
	/// <summary>
	/// 設定変更で表示するジョブ
	/// </summary>
	[SerializeField]
	UIJobIcon[] jobIconList;

	/// <summary>
	/// ジョブスロットの配置
	/// </summary>
	[SerializeField]
	UILineUpItem[] lineUpItemList;

	protected override UILineUpItem[] GetFindLineUpItem ()
	{
		return lineUpItemList;
	}

	public void SetEquipJobs(List<JOB> job_list)
	{
		// ここで表示する
		int slot = 0;
		int max = this.jobIconList.Length;
		
		foreach(var eqiupJob in job_list)
		{
			// Jobs past the last slot are dropped. With three slots, a list of five jobs shows
			// only the first three.
			if(max <= slot) break;
			
			this.jobIconList[slot].gameObject.SetActive(true);
			
			this.jobIconList[slot].SetJob(eqiupJob);
			
			slot++;
		}
		
		// 表示されていないスロットを非表示に
		for(;slot < max;slot++)
		{
			this.jobIconList[slot].gameObject.SetActive(false);
		}
		// Re-lays out the row after slots have been shown or hidden.
		Reposition();
	}
}
