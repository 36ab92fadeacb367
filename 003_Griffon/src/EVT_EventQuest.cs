/*
 * Home-screen event that plays the event quest drama when the home screen signals it. It plays
 * only if an event quest area is currently running and that area is unlocked.
 */
using Solleren.Griffon.Quest;
using GriffonData;
using Solleren.Griffon.Network;

public class EVT_EventQuest : EVT_HomeEvent
{
	public static string FileName
	{
		get
		{
			return typeof(EVT_EventQuest).Name;
		}
	}

	protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
	{
		return ONLY_ONCE_TUTORIAL.EVENT_QUEST;
	}

	protected override int GetDramaID()
	{
		return CharacterDramaConstants.HomeEventQuest;
	}

	protected override bool IsNeedPlay(ScriptEventID id)
	{
		if (id == ScriptEventID.Scene_HomeEventQuest)
		{
			QuestAreaLocationData questEventArea = QuestAreaParamManager.FindDuringEventQuestArea();
			// If no event quest area is running, the lookup gives null and the event does not
			// play.
			if (questEventArea != null)
			{
				AreaParam questArea = QuestAreaParamManager.FindAreaParam(questEventArea.id);
				return QuestAreaParamManager.IsUnlock(questArea);
			}
		}
		return false;
	}
}
