/*
 * Window showing the player's rank progress and a scrollable list of rewards. It shows the current
 * rank, the experience earned within it, the experience needed for the next rank, and the next
 * rank's reward. The list has one reward per row of the rank table. Open hides all list items,
 * resets the scroll, and runs UpdateRank. When there are fewer items than table rows, the missing
 * items are generated, and the list is filled once they are ready.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIUserRankDetail : WindowBase
{
	[SerializeField]
	private UILabel nowRankLabel;				// 現在のランク名
	
	[SerializeField]
	private UILabel nowExpLabel;				// 現在のランク突破時に得た経験値

	[SerializeField]
	private UILabel nextExpLabel;				// 次のランクに上がるために必要な経験値
	
	[SerializeField]
	private UILabel nextRankLabel;				// 次のランク名

	[SerializeField]
	private UILabel nextRankRewardLabel;		// 次のランクの報酬見出しテキスト
	
	[SerializeField]
	private UIUserRankReward nextRankReward;	// 次のランクの報酬
	
	[SerializeField]
	private List<UIUserRankReward> rewardList;	// 全ランクの報酬

	[SerializeField]
	private UILineUp rewardLineUp;				// 報酬のリスト

	[SerializeField]
	private UIDraggablePanel rewardDragPanel;	// 報酬のリストを動かすパネル

	public override void Open()
	{
		base.Open();

		// 利便の為、開く直前に全て閉じる
		foreach (var userRankReward in rewardList)
		{
			userRankReward.gameObject.SetActive(false);
		}
		
		UIUtility.ResetPanelPosition(rewardDragPanel.panel);
		UpdateRank();
	}

	protected override void Opened()
	{
		base.Opened ();
	}

	public override void Close()
	{
		base.Close();
	}
	
	protected override void Closed()
	{
		base.Closed();
	}
	
	private void UpdateList()
	{
		UpdateRank();
	}

	/// <summary>
	/// 現在の賞金ランクの情報に必要な情報を更新する。
	/// </summary>
	private void UpdateRank()
	{
		Griffon.Models.UserInfoModel user_model = Griffon.Models.UserInfoModel.Get ();
		GriffonData.UserRankInfo user_rank = UserRankTableHelper.GetUserRankInfo(user_model.Rank);
		GriffonData.UserRankInfo next_rank = UserRankTableHelper.GetUserRankInfo(user_model.Rank + 1);

		nowRankLabel.text = user_rank.name;
		// Experience earned since reaching the current rank, e.g. a total of 1500 with a rank
		// threshold of 1200 shows 300.
		nowExpLabel.text = (user_model.TotalExp - user_rank.totalExp).ToString();
		// At the last rank there is no valid next entry, so fixed texts are shown and the next
		// reward is set empty. nextExpLabel keeps whatever text it had.
		if (next_rank != null && UserRankTableHelper.IsValid(next_rank))
		{
			nextExpLabel.text = (next_rank.totalExp - user_model.TotalExp).ToString();
			nextRankLabel.text = String.Format(StringTableHelper.GetStringData(68u, 1u), next_rank.name);
			nextRankRewardLabel.text = next_rank.name;
			nextRankReward.SetRank(next_rank);
		}
		else
		{
			nextRankLabel.text = String.Format(StringTableHelper.GetStringData(68u, 11u));
			nextRankRewardLabel.text = String.Format(StringTableHelper.GetStringData(68u, 12u));
			nextRankReward.SetEmpty();
        }

		// 足りないぶんをいれる
		GriffonData.GriffonDatabase database = DatabaseAsset.GetInstance().Database;
		int sumSize = database.UserRankTable.Count;
		// For example, 20 table rows and 15 existing items give a lack of 5. When there are more
		// items than rows, none are removed.
		int lack = sumSize - rewardList.Count;

		// ランクテーブルの数に足りなかったら、増やす
		if (0 < lack)
		{
			// Each new item gets an index of count + 1 plus the generator's index for it.
			int offsetIndex = rewardList.Count + 1;
			ResourceUIGenerator.Add(this.gameObject).Setup( 
				(resource, index) =>
				{
					var comp = resource.GetComponent<UIUserRankReward>();
					comp.Setup(rewardDragPanel, offsetIndex + index);
					// Each created item is added to rewardList. UpdateRewardList runs only in the
					// completion callback, after the items exist.
					rewardList.Add(comp);
					
					resource.SetActive(false);
				}, (string obj) =>
				{
					UpdateRewardList ();
				}, 
				Game.NewResources.ResourceID.UserRankRewardListItem, lack, rewardLineUp.gameObject);
		}
		else
		{
			UpdateRewardList ();
		}
	}

	/// <summary>
	/// ユーザーの賞金報酬リストを更新
	/// </summary>
	private void UpdateRewardList()
	{
		int i = 0;
		GriffonData.GriffonDatabase database = DatabaseAsset.GetInstance().Database;
		int rewardSize = this.rewardList.Count;

		// Items are filled in the table's enumeration order. Once the items run out, the remaining
		// rows are skipped, and items beyond the row count are closed.
		foreach (KeyValuePair<int, GriffonData.UserRankInfo> rank in database.UserRankTable)
		{
			if (rewardSize <= i)
			{
				continue;
			}

			OpenWnd(rewardList[i]);
			rewardList[i].SetRank(rank.Value);
			++i;
		}

		for (; i < rewardSize; ++i)
		{
			CloseWnd(rewardList[i]);
		}

		rewardLineUp.Reposition ();
	}
	
	/// <summary>
	/// クローズボタンイベント
	/// </summary>
	private void OnClose(GameObject gameobject)
	{
		Close();
	}
}
