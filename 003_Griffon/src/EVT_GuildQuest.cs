/*
 * Home-screen event that plays the guild quest navigation drama when a guild quest area is running
 * and unlocked. IsCanPlayAnEvent lets other code ask ahead of time whether the event could start.
 * It checks three things: the tutorial flag is not in progress, this is the first try of the day,
 * and the area is open. When the event ends, it records the daily key before the base class
 * finishes.
 */
using Griffon.Models;
using GriffonData;

using Solleren.Griffon.Quest;
using Solleren.Griffon.Network;

public class EVT_GuildQuest : EVT_HomeEvent
{
	public static string FileName
	{
		get
		{
			return typeof(EVT_GuildQuest).Name;
		}
	}

	protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
	{
		return ONLY_ONCE_TUTORIAL.GUILD_QUEST_NAVI;
	}

	protected override int GetDramaID()
	{
		return CharacterDramaConstants.HomeGuildQuest;
	}

	protected override bool IsNeedPlay(ScriptEventID id)
	{
		if (id == ScriptEventID.Scene_HomeGuildQuest)
		{
			return IsEnableGuildQuestArea();
		}
		return false;
	}

	/// <summary>
	/// Checks run from cheapest to most involved, and any failure returns false at once.
	/// </summary>
	public static bool IsCanPlayAnEvent()
	{
		// 起動中
		if (TutorialProgressionModel.Get().GetFlag(ONLY_ONCE_TUTORIAL.GUILD_QUEST_NAVI).During)
		{
			return false;
		}

		// 1日1回
		if (! EventOnceDay.IsFirstByDay(EventOnceDay.OnceDayType.GuildQuestNavi))
		{
			return false;
		}

		// エリア開放条件
		if (! IsEnableGuildQuestArea())
		{
			// 開放されていないので発動しない
			return false;
		}

		return true;
	}

	private static bool IsEnableGuildQuestArea()
	{
		// 現在開放されているギルドクエストエリアを取得
		QuestAreaLocationData questGuildArea = QuestAreaParamManager.FindDuringGuildQuestArea();
		if (questGuildArea != null)
		{
			AreaParam questArea = QuestAreaParamManager.FindAreaParam(questGuildArea.id);
			return QuestAreaParamManager.IsUnlock(questArea);
		}
		return false;
	}

	protected override void EndHomeEvent()
	{
		// The once-per-day key is stored before the base ends the event, so later calls to
		// IsCanPlayAnEvent fail the daily check.
		EventOnceDay.UpdateTimeKey(EventOnceDay.OnceDayType.GuildQuestNavi);
		base.EndHomeEvent();
	}
}
