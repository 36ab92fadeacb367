/*
 * Holds one QuestParam per quest, pairing the static quest table row with the QuestInfo the server
 * last sent for it. Register fills the dictionary from the quest table with no server data. The
 * OnRecv handlers then attach server data to existing entries, and OnRecvUpdateQuestsResponse also
 * adds entries that are missing. The static getters derive unlock state, star counts, progress
 * scores and explored or completed flags from that pair, mostly treating a missing param or
 * missing server data as locked, zero or unexplored. QuestAreaParamManager combines these
 * per-quest answers over each area.
 */
using System;
using System.Collections.Generic;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Griffon.Models;

namespace Solleren.Griffon.Quest
{
	#region QuestParam
	/// <summary>
	/// クエスト検索のパラメータクラス
	/// </summary>
	public class QuestParam
	{
		/// <summary>
		/// クエストID
		/// </summary>
		public GriffonData.QuestIdentifier id;

		//	-----------------------------------------------------------------

		/// <summary>
		/// クエストIDごとに定義された詳細データ
		/// </summary>
		public GriffonData.QuestTableItem _masterData;

		//	-----------------------------------------------------------------

		/// <summary>
		/// サーバより返されたクエスト情報
		/// </summary>
		public QuestInfo _serverData;
		
		/// <summary>
		/// ルーム情報
		/// </summary>
		public RoomInfo roomInfo;
	}
	#endregion
}

/// <summary>
/// クエストのパラメータを管理するクラス
/// </summary>
public class QuestParamManager : SingletonClass<QuestParamManager>
{
	/// <summary>
	/// The score GetProgress reaches with every star and rank S. Area completion multiplies it by
	/// the area's quest count to get the maximum.
	/// </summary>
	public const int MaxProgress = 100;

	/// <summary>
	/// クエスト情報のハッシュテーブル
	/// </summary>
	private Dictionary<GriffonData.QuestIdentifier, QuestParam> _paramDict = new Dictionary<GriffonData.QuestIdentifier, QuestParam>();

	/// <summary>
	/// Exposes the live dictionary, so changes made through it affect every lookup.
	/// </summary>
	public Dictionary<GriffonData.QuestIdentifier, QuestParam> Params { get { return _paramDict; } }

	#region API * Access

	/// <summary>
	/// クエスト情報をハッシュテーブルから検索して取得する
	/// </summary>
	/// <returns>見つかった場合詳細データが、見つからない場合nullが返される</returns>
	public static QuestParam FindQuestParam(GriffonData.QuestIdentifier id)
	{
		QuestParam param = null;
		QuestParamManager __this = GetInstance();
		
		if (__this._paramDict.TryGetValue(id, out param))
		{
			return param;
		}
		return null;
	}
	#endregion

	/// <summary>
	/// クエストパラメータの登録
	/// </summary>
	public void Register()
	{
		//	登録済みのパラメータを全て削除
		QuestParam item = null;
		// Rebuilding drops any server data attached earlier, so the OnRecv handlers must run again
		// after Register.
		_paramDict.Clear();

		//	データベースからクエストを取得
		foreach (var quest in DatabaseAsset.GetInstance().Database.QuestTable)
		{
			if (_paramDict.TryGetValue(quest.questId, out item) == false)
			{	// キーが存在しない場合のみ登録する
				AddItem(quest, null );
			}
		}
	}

	/// <summary>
	/// アイテムをハッシュテーブルに登録する
	/// </summary>
	public void AddItem(GriffonData.QuestTableItem masterInfo, QuestInfo serverData)
	{
		QuestParam param = new QuestParam();

		param.id = masterInfo.questId;
		param._masterData = masterInfo;
		param._serverData = serverData;

		//	登録する
        _paramDict.Add(param.id, param);
	}

	#region 各値の取得
	/// <summary>
	/// クエストが受注可能か
	/// </summary>
	/// <returns>true : 受注可能 | false : 受注不可</returns>
	public static bool IsUnlock(QuestParam param)
	{
		return IsUnlock(param, null);
	}

	public static bool IsUnlock(QuestParam param, CharacterInfo selectChara)
	{
		if (param == null)
		{
			return false;
		}

		if (QuestManager.GetInstance().IsDebugMode)
		{
			return true;
		}

		// Order matters: debug mode unlocks even quests the server has not reported, while outside
		// debug mode a quest without server data stays locked.
		if (param._serverData == null)
		{
			return false;
		}

		//ストーリー要素による解放判定
		if (param._masterData.is_story && param._masterData.storyType != null)
		{
			switch (param._masterData.storyType)
			{
				//ジョブスイッチ解放判定
				case GriffonData.STORY_TYPE.STORY_JOB_SWITCH:
					var job = (Solleren.Griffon.Network.JOB)param._masterData.storyParam;
					if (!EventScriptBase.CanSwitchJob(job, selectChara))
					{
						return false;
					}
					break;

				//ジョブチェンジ解放判定
				case GriffonData.STORY_TYPE.STORY_JOB_CHANGE:
					if (selectChara == null)
					{
						selectChara = UserInfoModel.Get().GetSelectedCharacter();
					}
					if (selectChara == null)
					{
						return false;
					}
					if (selectChara.IsChangedJobs())
					{
						return false;
					}
					break;
			}
		}
		
		//ハンティングフィールドの場合はスケジュールチェック
		if (param._masterData.is_huntingfield && !ScheduleModel.Get().IsInSession(param.id.code, SCHEDULE_KIND.EXTRA_QUEST))
		{
			return false;
		}

		return true;
    }

    /// <summary>
    /// クリアした星の数を取得する
    /// </summary>
    /// <returns>クリアした★の数</returns>
    public static int GetStarNum(QuestParam param)
    {
		if (param == null || param._serverData == null)
        {
            return 0;
        }

        var total = 0;
        // Counts the three star flags, giving a result from 0 to 3.
        if (param._serverData.Star1)
        {
            ++total;
        }
        if (param._serverData.Star2)
        {
            ++total;
        }
        if (param._serverData.Star3)
        {
            ++total;
        }

        return total;
    }
	/// <summary>
	/// 対象のスターモンスターを討伐したか
	/// </summary>
	/// <param name="index">0: 左2位 | 1: 真ん中1位 | 2右3位</param>
	/// <returns>true: 対象のスターモンスターを討伐済み</returns>
	public static bool IsCompletedStarMob(QuestParam param, int index)
	{
		if (param != null && param._serverData != null)
		{
			// Indexes outside 0 to 2 fall through to false.
			switch (index)
			{
				case 0: return param._serverData.Star1;
				case 1: return param._serverData.Star2;
				case 2: return param._serverData.Star3;
			}
		}
		return false;
	}

	/// <summary>
	/// クエストで獲得できる初回報酬アイテムを取得
	/// </summary>
	public static GriffonData.QuestTableItem.BountyStackItem GetPickupOnceBountyItem(QuestParam param)
	{
		if (param == null || param._serverData == null)
		{
			return null;
		}

		//	以前クリアしたことがあるかどうか
		if (param._serverData.UserCleared)
		{
			return null; // 既に取得済み
		}
		
		//	初回報酬スタックアイテムのチェック
		if (IsPickupOnceBountyItem(param._masterData.onceRewardStackItem1))
		{
			return param._masterData.onceRewardStackItem1;
		}
		if (IsPickupOnceBountyItem(param._masterData.onceRewardStackItem2))
		{
			return param._masterData.onceRewardStackItem2;
		}
		if (IsPickupOnceBountyItem(param._masterData.onceRewardStackItem3))
		{
			return param._masterData.onceRewardStackItem3;
		}

		return null;
	}

	/// <summary>
	/// 対象アイテムがアイコンを
	/// 付ける必要のあるアイテムかどうか
	/// </summary>
	private static bool IsPickupOnceBountyItem(GriffonData.QuestTableItem.BountyStackItem item)
	{
		// A null code marks an empty reward slot.
		if(item.code == null)
		{
			return false;
		}
		switch((STACKED_ITEM_CODE)item.code)
		{
		case STACKED_ITEM_CODE.STACKED_AREA_MANASTONE:
			return true;
		default:
			return false;
		}
	}

	public static string GetPickupOnceBountyItemSpriteName(int code)
	{
		switch ((STACKED_ITEM_CODE)code)
		{
		case STACKED_ITEM_CODE.STACKED_AREA_MANASTONE:
			return "manastone";
		default:
			return null;

		}
	}

	/// <summary>
	/// 三ツ星クリアに対するランクの進捗 [ 10 | 20 | 30 ]
	/// </summary>
	public static int GetRankProgress(QuestParam param)
	{
		// Rating multiplied by 10, so ranks D to S (1 to 5) give 10 to 50; this does not check for null,
		// so callers must.
		return 10 * param._serverData.Rating;
	}

	/// <summary>
	/// スター・モンスターの討伐状況の進捗
	/// </summary>
	public static int GetStarMonsterProgress(QuestParam param)
	{
		int progress = 0;

		if (param._masterData.starMonsterCount > 0)
		{	// スターモンスターが設定されている場合
			int num = GetStarNum(param);
			// Scales stars to the range 0 to 50. For example, 2 of 3 stars give 50 × 0.667 = 33.3,
			// truncated to 33.
			progress += (int)(50.0f * (num / (float)param._masterData.starMonsterCount));
		}
		return progress;
	}

	/// <summary>
	/// 全進捗の取得
	/// </summary>
	public static int GetProgress(QuestParam param)
	{
		if (param == null || param._serverData == null)
		{
			return 0;
		}

		int progress = 0;

		// With star monsters, the star and rank parts add up: 3 of 3 stars and rating 4 give 50 +
		// 40 = 90.
		if (param._masterData.starMonsterCount > 0)
		{	// スターモンスターが設定されている場合
			progress += GetStarMonsterProgress(param);
			// With stars, all stars and rank S give 50 + 50 = 100; without stars the rank part is
			// doubled. Ranks above S pass 100.
			progress += GetRankProgress(param);
		}
		else
		{
			// Quests without star monsters score on rank alone, doubled: rating 4 gives 40 × 2 =
			// 80.
			progress += GetRankProgress(param);
			progress *= 2;
		}
		return progress;
	}
	#endregion

	#region 未探索配列　secondary　
	/// <summary>
	/// クエストを探索可能かを返す
	/// </summary>
	public static bool IsCharacterUnexplored(QuestParam param)
	{
		if (param == null || param._serverData == null)
		{
			// Missing data counts as unexplored (true), whereas the completed checks below return
			// false for missing data.
			return true;
		}
		return param._serverData.Unexplored == 0 ? false : true;
	}

	/// <summary>
	/// クエストを探索可能かを返す
	/// </summary>
	public static bool IsUserUnexplored(QuestParam param)
	{
		if (param == null || param._serverData == null)
		{
			return true;
		}
		return !param._serverData.UserCleared;
	}

	/// <summary>
	/// ランクを取得
	/// </summary>
	public static int GetRating(QuestParam param)
	{
		if (param == null || param._serverData == null)
		{
			return 0;
		}
		return param._serverData.Rating;
	}

	/// <summary>
	/// キャラクター毎に、クエストをクリアしているかを判定する
	/// </summary>
	/// <param name="param">判定するクエスト</param>
	public static bool IsCharacterCompleted(QuestParam param)
	{
		if (param == null || param._serverData == null)
		{
			return false;
		}
		// Needs every star monster defeated and a rank progress of at least 50, which means rating
		// 5 or higher.
		return GetStarNum(param) >= param._masterData.starMonsterCount && GetRankProgress(param) >= 50;
	}

	/// <summary>
	/// クエストをクリアしているか
	/// </summary>
	public static bool IsUserCompleted(QuestParam param)
	{
		if (param == null || param._serverData == null)
		{
			return false;
		}
		return param._serverData.UserCompleted;
	}
	#endregion

	#region サーバからのクエスト情報取得

	/// <summary>
	/// クエスト情報を取得したときの処理(エリア指定)
	/// </summary>
	public void OnRecvGetQuestsResponse(GetQuestsResponse result)
	{
		// Each receive handler first passes the quest list to QuestManager for new-area tracking,
		// then copies server data onto registered quests.
		QuestManager.GetInstance().SetNewOpenArea(result.QuestInfos);
		_OnRecvGetQuestsResponse(result.QuestInfos);
	}

	/// <summary>
	/// クエスト情報を取得したときの処理(全エリア対象)
	/// </summary>
	public void OnRecvGetAcceptableQuestsResponse(GetAcceptableQuestsResponse result)
	{
		//新規解放エリアの記録
		QuestManager.GetInstance().SetNewOpenArea(result.QuestInfos);
		_OnRecvGetQuestsResponse(result.QuestInfos);
	}

	/// <summary>
	/// 募集中クエストの座席情報取得
	/// </summary>
	public void OnRecvGetWaitingQuestsResponse(GetWaitingRoomQuestsResponse result)
	{
		QuestManager.GetInstance().SetNewOpenArea(result.QuestInfos);
		_OnRecvGetQuestsResponse(result.QuestInfos);
	}

	private void _OnRecvGetQuestsResponse(List<QuestInfo> list)
	{
		foreach (var info in list)
		{
			var id = QuestTableHelper.Convert(info);
			var param = QuestParamManager.FindQuestParam(id);
			// Quests this manager has not registered are skipped here, unlike in
			// OnRecvUpdateQuestsResponse.
			if (param != null)
			{
				param._serverData = info;
			}
		}
	}

	public void OnRecvUpdateQuestsResponse(GetQuestsResponse result)
	{
		if (result.QuestInfos == null)
		{
			return;
		}

		var count = result.QuestInfos.Count;
		QuestParam questParam = null;
		for (var i = 0; i < count; ++i)
		{
			questParam = null;
			var info = result.QuestInfos[i];
			var id = QuestTableHelper.Convert(info);
			if (Params.TryGetValue(id, out questParam))
			{
				questParam._serverData = info;
			}
			else
			{
				// A quest not yet registered is added with its table row and this server data.
				AddItem(QuestTableHelper.GetQuestInfo(id), info);
			}
		}
	}
	#endregion

	/// <summary>
	/// チュートリアル用データを生成
	/// </summary>
	public void SetupDummyData(GriffonData.QuestIdentifier id, bool unexplored)
	{
		QuestParam param = QuestParamManager.FindQuestParam(id);
		if (param == null)
		{
			Logger.Warning("QuestParam not found " + id.code);
			return;
		}
		
		// Replaces any server data with a new QuestInfo that sets only the code and the unexplored
		// flag. The quest then counts as having server data in the checks above, and its other
		// fields keep whatever QuestInfo's constructor gives them.
		param._serverData = new QuestInfo();
		param._serverData.MasterQuestCode = id.code;
		param._serverData.Unexplored = unexplored ? 1 : 0;
	}
}
