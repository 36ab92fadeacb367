/*
 * Builds and queries per-area quest data. Register walks the quest table and, for each distinct
 * area id, creates an AreaParam holding the area's location record and the ids of every quest in
 * that area, kept in a dictionary on the singleton. The static queries for unlock state, unlock
 * rate, completion rate and unexplored state look areas up through FindAreaParam and combine the
 * per-quest answers from QuestParamManager. Outside debug mode they therefore need both managers
 * registered and quest server data filled in. Other helpers find the area that belongs to the
 * currently running hunting-field, guild or special quest schedule.
 */
using UnityEngine;
using System.Collections.Generic;
using GriffonData;
using Solleren.Griffon.Network;
using Solleren.Griffon.Quest;
using Griffon.Models;

namespace Solleren.Griffon.Quest
{
	#region AreaParam
	/// <summary>
	/// エリア検索のパラメータクラス
	/// </summary>
	public class AreaParam
	{
		/// <summary>
		/// エリアグループID
		/// </summary>
		public QuestAreaIdentifier areaId = QuestAreaIdentifier.Default;

		/// <summary>
		/// 新規に開放されたエリアか
		/// デフォルト状態はfalse
		/// </summary>
		public bool _isNew = false;

		//	-----------------------------------------------------------------

		/// <summary>
		/// エリアグループIDごとに定義された詳細データ
		/// </summary>
		public QuestAreaLocationData masterData;

		//	-----------------------------------------------------------------

		/// <summary>
		/// エリアに属するクエストのID配列
		/// </summary>
		public List<QuestIdentifier> _questList =new List<QuestIdentifier>();
	}
	#endregion
}

/// <summary>
/// クエストエリアのパラメータを管理するクラス
/// </summary>
public class QuestAreaParamManager : SingletonClass<QuestAreaParamManager>
{
	/// <summary>
	/// エリアデータのハッシュテーブル
	/// </summary>
	private Dictionary<QuestAreaIdentifier, AreaParam> _paramDict = new Dictionary<QuestAreaIdentifier, AreaParam>();

	/// <summary>
	/// エリアデータをハッシュテーブルから検索して取得する
	/// </summary>
	/// <returns>見つかった場合詳細データが、見つからない場合nullが返される</returns>
	public static AreaParam FindAreaParam(QuestAreaIdentifier id)
	{
		AreaParam param = null;
		// The method is static, so it reads the dictionary through the singleton instance. An
		// unknown or unregistered id gives null, which each static query below turns into false or
		// zero.
		QuestAreaParamManager __this = GetInstance();
		
		if (__this._paramDict.TryGetValue(id, out param))
		{
			return param;
		}
		return null;
	}

	/// <summary>
	/// 狩猟中のクエストエリアテーブル情報を参照する
	/// </summary>
	/// <returns>クエストエリアテーブル情報、狩猟中にクエストが存在しない場合nullが返される</returns>
	public static QuestAreaLocationData FindDuringHuntingFieldQuestArea()
	{
		// The hunting-field area is found indirectly: the running EXTRA_QUEST schedule code is
		// used as a quest code, and that quest's areaId gives the location record.
		var scheduleCode = ScheduleModel.Get().GetCodeInSession(SCHEDULE_KIND.EXTRA_QUEST);
		var questInfo = QuestTableHelper.GetQuestInfo(new QuestIdentifier(scheduleCode));

		if (questInfo != null)
		{
			return QuestAreaLocationTableHelper.GetQuestAreaLocationData(questInfo.areaId);
		}

		return null;
	}

	/// <summary>
	/// 指定したエリアがギルドクエストかつ開催中かを返す
	/// </summary>
	/// <returns>エリアがギルドクエストかつ開催中の場合true</returns>
	public static bool IsDuringGuildQuest(QuestAreaLocationData data)
	{
		// Null data and non-guild areas return false before any schedule lookup. For guild areas,
		// the campaignCode is checked against running HUB_QUEST schedules.
		if (data == null || !QuestAreaLocationTableHelper.IsGuildQuestArea(data)) return false;

		var code = data.campaignCode;

		return ScheduleModel.Get().IsInSession(code, SCHEDULE_KIND.HUB_QUEST);
	}

	/// <summary>
	/// 狩猟中のクエストエリアテーブル情報を参照する
	/// </summary>
	/// <returns>クエストエリアテーブル情報、狩猟中にクエストが存在しない場合nullが返される</returns>
	public static QuestAreaLocationData FindDuringGuildQuestArea()
	{
		// Unlike the hunting-field lookup, the HUB_QUEST schedule code goes straight to the
		// location lookup without passing through a quest record.
		var scheduleCode = ScheduleModel.Get().GetCodeInSession(SCHEDULE_KIND.HUB_QUEST);
		return QuestAreaLocationTableHelper.GetQuestAreaLocationData(scheduleCode);
	}


	/// <summary>
	/// 狩猟中のクエストエリアのパラメータを参照する
	/// </summary>
	/// <returns>エリアパラメータ、狩猟中にクエストが存在しない場合null</returns>
	public static AreaParam FindDuringGuildQuestAreaParam()
	{
		var area = FindDuringGuildQuestArea();
		// Null when no guild quest area is running, or when Register created no param for that
		// area.
		return (area != null) ? FindAreaParam(area.id) : null;
	}
	
	/// <summary>
	/// 狩猟中のクエストエリアテーブル情報を参照する
	/// </summary>
	/// <returns>クエストエリアテーブル情報、狩猟中にクエストが存在しない場合nullが返される</returns>
	public static QuestAreaLocationData FindDuringEventQuestArea()
	{
		// Same direct lookup as the guild case, using the running SPECIAL_QUEST schedule code.
		var scheduleCode = ScheduleModel.Get().GetCodeInSession(SCHEDULE_KIND.SPECIAL_QUEST);
		return QuestAreaLocationTableHelper.GetQuestAreaLocationData(scheduleCode);
	}


	/// <summary>
	/// 狩猟中のクエストエリアのパラメータを参照する
	/// </summary>
	/// <returns>エリアパラメータ、狩猟中にクエストが存在しない場合null</returns>
	public static AreaParam FindDuringEventQuestAreaParam()
	{
		var area = FindDuringEventQuestArea();
		return (area != null) ? FindAreaParam(area.id) : null;
	}
	
	/// <summary>
	/// エリアパラメータの登録
	/// </summary>
	public void Register()
	{
		// Clearing first makes each Register call rebuild from scratch. The ContainsKey check
		// below keeps one entry per area even though the quest table lists an area once for each
		// of its quests.
		_paramDict.Clear();

		//	データベースからエリアを取得
		foreach(var area in DatabaseAsset.GetInstance().Database.QuestTable)
		{
			if(_paramDict.ContainsKey(area.areaId) == false){	// キーが存在しない場合のみ登録する
				AddItem(area.areaId);
			}
		}
	}

	/// <summary>
	/// アイテムをハッシュテーブルに登録する
	/// </summary>
	private void AddItem(QuestAreaIdentifier areaId)
	{
		AreaParam param = new AreaParam();

		param.areaId = areaId;
		// masterData stays null when the area has no location data, and IsUnlock reads it
		// without a null check.
		SetAreaTblParams(areaId, ref param );
		// Rescans the whole quest table for every area, so Register does roughly quests × areas
		// comparisons.
		SetAreaQuestList(areaId, ref param );

		//	登録する
		_paramDict.Add(param.areaId, param);
	}

	/// <summary>
	/// クエストリストを作成する
	/// </summary>
	private void SetAreaQuestList(QuestAreaIdentifier areaId, ref AreaParam param)
	{
		param._questList.Clear();
		foreach(var quest in DatabaseAsset.GetInstance().Database.QuestTable)
		{
			if(quest.areaId == areaId)
			{
				param._questList.Add(quest.questId);
			}
		}
	}

	/// <summary>
	/// エリアのテーブル情報からパラメータを取得する
	/// </summary>
	private void SetAreaTblParams(QuestAreaIdentifier areaId, ref AreaParam param)
	{
		var areaMasterData = QuestAreaLocationTableHelper.GetQuestAreaLocationData(areaId);
		if( areaMasterData != null ){
			//	エリアの情報
			param.masterData = areaMasterData;
		}
	}
	#region　パラメータ検索関数

	/// <summary>
	/// クエストエリアが受注可能か
	/// </summary>
	/// <returns>true : 受注可能 | false : 受注不可</returns>
	public static bool IsUnlock(AreaParam param)
	{
		if (param == null)
		{
			return false;
		}

		// Debug mode reports every non-null area as unlocked, skipping both schedule and quest
		// checks.
		if (QuestManager.GetInstance().IsDebugMode)
		{
			return true;
		}

		//	クエストエリアの解放判定
		var areaData = param.masterData;

		// Campaign areas must first pass their schedule gates. Guild areas need a running
		// HUB_QUEST and multiplayer opened, and daily or day-of-week areas must be inside their
		// period. Any failure returns false before quests are examined.
		if (QuestAreaLocationTableHelper.IsCampaignArea(areaData))
		{
			//ギルドクエスト判定
			if (QuestAreaLocationTableHelper.IsGuildQuestArea(areaData))
			{
				if (!IsDuringGuildQuest(areaData))
				{
					return false;
				}

				if (!UserInfoModel.Get().IsMultiPlayOpened)
				{
					return false;
				}
			}

			//	期間判定
			if (QuestAreaLocationTableHelper.IsDailyQuestArea(areaData)
				&& !QuestAreaLocationTableHelper.IsDuringDailyQuest(areaData))
			{
				return false;
			}

			if (QuestAreaLocationTableHelper.IsDayOfTheWeekQuestArea(areaData)
				&& !QuestAreaLocationTableHelper.IsDuringDayOfTheWeekQuestArea(areaData))
			{
				return false;
			}
		}

		// An area counts as unlocked when at least one of its quests is, so an area with no quests
		// is never unlocked outside debug mode.
		foreach (var id in param._questList)
		{
			var questParam = QuestParamManager.FindQuestParam(id);
			if (QuestParamManager.IsUnlock(questParam))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// クエストエリアの開放率を取得する
	/// </summary>
	/// <returns>開放率(0～100)</returns>
	public static int GetUnlockRate(AreaParam param)
	{
		if (param == null)
		{
			return 0;
		}

		if (QuestManager.GetInstance().IsDebugMode)
		{
			return 100;
		}

		var unlock = 0;
		
		foreach (var id in param._questList)
		{
			var questParam = QuestParamManager.FindQuestParam(id);
			if (QuestParamManager.IsUnlock(questParam))
			{
				++unlock;
			}
		}

		// Guards the division below for an area that has no quests.
		if (param._questList.Count == 0)
		{
			return 0;
		}

		// The percentage is truncated: 2 of 3 quests unlocked gives 2/3 × 100 = 66.67, returned as
		// 66.
		return (int)((float)unlock / (float)param._questList.Count * 100.0f);
	}

	/// <summary>
	/// クエストエリアの達成率を取得する
	/// </summary>
	/// <returns>達成率(0～100)</returns>
	public static float GetCompleteRate(AreaParam param)
	{
		if (param == null)
		{
			return 0.0f;
		}

		if (QuestManager.GetInstance().IsDebugMode)
		{
			return 100.0f;
		}

		// Each quest contributes up to MaxProgress. For example, 4 quests give completeMax 400,
		// and a progress sum of 300 gives 75.
		var completeMax = (int)param._questList.Count * QuestParamManager.MaxProgress;
		var unlockArea = 0;

		foreach (var id in param._questList)
		{
			var questParam = QuestParamManager.FindQuestParam(id);
			unlockArea += QuestParamManager.GetProgress(questParam);
		}

		if (completeMax == 0)
		{
			return 0.0f;
		}

		// The int cast drops the fraction, so 100 out of 300 returns 33.0 rather than 33.33.
		return (int)((float)unlockArea / (float)completeMax * 100.0f);
	}

	/// <summary>
	/// クエストエリアを探索可能かを返す
	/// </summary>
	public static bool IsCharacterUnexplored(AreaParam param)
	{
		if (param == null)
		{
			return false;
		}
		if (QuestManager.GetInstance().IsDebugMode)
		{
			return true;
		}

		// True as soon as any quest reports unexplored. Quests without server data count as
		// unexplored in QuestParamManager, so an area whose quests have not been loaded reads
		// true.
		foreach (var id in param._questList)
		{
			var questParam = QuestParamManager.FindQuestParam(id);
			if (QuestParamManager.IsCharacterUnexplored(questParam))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// アイコンから画像名を取得する
	/// </summary>
	public static void GetIconTextureParams(int icon_id, out int file_index, out string tex_name)
	{
		int index;
		UIUtility.GetTextureParamFromID(icon_id, 30, out file_index, out index);
		// Icon textures are named by the bare slot index, for example 7 becomes "7". Map textures
		// below use a zero-padded two-digit form, for example 3 becomes "map_03".
		tex_name = string.Format("{0}", index);
	}

	/// <summary>
	/// マップから画像名を取得する
	/// </summary>
	public static void GetMapTextureParams(int map_id, out int file_index, out string tex_name)
	{
		int index;
		UIUtility.GetTextureParamFromID(map_id, 5, out file_index, out index);
		tex_name = string.Format("map_{0:d2}", index);
	}
	#endregion

	/// <summary>
	/// 未開放ポップアップを表示するかを確認する処理。
	/// </summary>
	public bool IsNewOpenDifficulty(DIFFICULTY difficulty)
	{
		//	未開放のポップアップを出すか判定する
		bool result = false;
		// Looks only at unlocked areas of the given difficulty. The first one that is not flagged
		// new returns false at once, so true needs at least one such area and every one of them
		// flagged new.
		foreach (var entry in _paramDict)
		{
			var param = entry.Value;

			if (param != null && param.masterData != null && param.masterData.difficulty == difficulty && IsUnlock(param))
			{
				if (!param._isNew)
				{
					//	既にOpenになっている場合は判定処理を抜ける
					return false;
				}
				result = true;
			}
		}
		return result;
	}

	#region エリア開放判定

	/// <summary>
	/// 指定のクエストエリアが開放済みか判定する
	/// </summary>
	public static bool IsUnlockArea(
		QuestAreaLocationData area,
		System.Action<Solleren.Griffon.Quest.AreaParam> OnOpen)
	{
		// OnOpen runs only for an unlocked area, receiving its AreaParam, just before true is
		// returned.
		if (area != null)
		{
			var param = FindAreaParam(area.id);
			if (IsUnlock(param))
			{
				if (OnOpen != null)
				{
					OnOpen(param);
				}
				return true;
			}
		}
		return false;
	}
	//--------------------------

	/// <summary>
	/// チュートリアルが終わっていて、
	/// 且つジョブスイッチフィールドが開放済みか判定する
	/// </summary>
	public static bool IsUnlockJobSwitchArea(
		System.Action<Solleren.Griffon.Quest.AreaParam> OnOpen)
	{
		// Outside debug mode, once the job-switch event is completed this returns false without
		// checking the area.
		if (!QuestManager.GetInstance().IsDebugMode &&
			EventScriptBase.IsCompletedJobSwitch())
		{
			return false;
		}
		return IsUnlockArea(
			QuestAreaLocationTableHelper.FindJobSwitchQuestArea(), OnOpen);
	}
	#endregion
}
