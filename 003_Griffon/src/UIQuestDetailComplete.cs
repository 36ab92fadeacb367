/*
 * Fills the completion panel of the quest detail window from the quest master row and progress
 * record. It shows the progress rate, a rank sprite, three star-monster entries and two completion
 * rewards. SetQuest is the only entry point and sets each part in turn. The progress record is
 * dereferenced when deciding whether to show the rate, so SetQuest needs a non-null param.
 */
using UnityEngine;
using Griffon;

using GriffonData;

using Solleren.Griffon;
using Solleren.Griffon.Quest;

/// <summary>
/// クエストの達成状態
/// </summary>
[AddComponentMenu("GriffonUnity/Window/QuestDetail/UIQuestDetailComplete")]
public class UIQuestDetailComplete : MonoBehaviour {

	// 該当クエスト情報でデータ設定
	// info : クエストのマスターデータ
	// param : クエストの登録データ
	public void SetQuest(QuestTableItem info, QuestParam param) {
		SetCompleteRate(param, QuestParamManager.GetProgress(param));
		SetRank(QuestParamManager.GetRating(param));

		// Star-monster slots are indexed 0 to 2, and each one is told whether that monster has
		// been completed.
		starMob1.SetStarMonster(info, 0, QuestParamManager.IsCompletedStarMob(param, 0));
		starMob2.SetStarMonster(info, 1, QuestParamManager.IsCompletedStarMob(param, 1));
		starMob3.SetStarMonster(info, 2, QuestParamManager.IsCompletedStarMob(param, 2));

		SetCompleteRewardItems(param, info);
	}

	[SerializeField]
	private GameObject collectCompleteRate			= null;
	[SerializeField]
	private UILabel completeRateLabel				= null;
	[SerializeField]
	private UISprite rankSprite						= null;
	[SerializeField]
	private GameObject collectRankComplete			= null;
	[SerializeField]
	private UIQuestDetailStarMob starMob1			= null;
	[SerializeField]
	private UIQuestDetailStarMob starMob2			= null;
	[SerializeField]
	private UIQuestDetailStarMob starMob3			= null;
	[SerializeField]
	private UIQuestDetailRewardItem[] completeRewardItems = null;

	/// 討伐率
	private void SetCompleteRate(QuestParam param, int num) {

		// Quests without progress tracking hide the whole rate block, and the label is left as it
		// was.
		if (!QuestTableHelper.IsEnableProgress(param._masterData)) {
			// 達成率が不要な場合は非表示にする
			collectCompleteRate.SetActive(false);
		} else {
			collectCompleteRate.SetActive(true);
			// The progress number is placed into the format string from string table entry (72,
			// 18).
			completeRateLabel.text = string.Format(StringTableHelper.GetStringData(72, 18), num);
		}
	}
	/// 討伐ランク
	private void SetRank(int rank) {
		const string FORMAT = "rank_"; // フォーマット
		string[] ranks = { "Z", "D", "C", "B", "A", "S" };  // ランク文字列
		// Out-of-range ranks are clamped: -1 shows rank_Z and 9 shows rank_S.
		int index = Mathf.Clamp(rank, 0, ranks.Length - 1);

		rankSprite.spriteName = FORMAT + ranks[index];
		rankSprite.MakePixelPerfect();
		// The completion marker appears only at the top rank, which is index 5 ("S") or higher.
		collectRankComplete.SetActive(rank >= ranks.Length - 1);
	}

	// 完了報酬
	private void SetCompleteRewardItems(QuestParam param, QuestTableItem info) {
		// Until the user has completed the quest, the once-only completion rewards are shown;
		// after that, the regular ones.
		if (!QuestParamManager.IsUserCompleted(param)) {
			// 時間一発
			completeRewardItems[0].SetStackItem(info.onceCompleteStackedItem1);
			completeRewardItems[1].SetStackItem(info.onceCompleteStackedItem2);
		} else {
			completeRewardItems[0].SetStackItem(info.completeStackedItem1);
			completeRewardItems[1].SetStackItem(info.completeStackedItem2);
		}
	}
}
