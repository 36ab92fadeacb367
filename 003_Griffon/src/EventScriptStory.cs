using System.Collections;
using System.Collections.Generic;

using GriffonData;
using Solleren.Griffon.Network;
using Griffon;
using Griffon.Models;

/// <summary>
/// Base of the story scripts: one script a story quest, named after the quest's STORY_TYPE and
/// started with the quest's EventQuestParam (EventTriggerExtensions.StoryEventStart).
/// </summary>
public class EventScriptStory : EventScriptBase
{
	/// <summary>
	/// The story quest this script was started for (null for a script started without one).
	/// </summary>
	protected EventQuestParam TargetQuest { get; private set; }

	/// <summary>
	/// True when the story quest had not been cleared when the script started.
	/// </summary>
	protected bool IsFirstTry { get; private set; }

	public static string GetStoryScriptName(STORY_TYPE type)
	{
		return "EVT_" + type;
	}

	public override EventScriptType GetEventScriptType()
	{
		return EventScriptType.Story;
	}

	public override void OnCreate()
	{
		base.OnCreate();
		TargetQuest = SignalTrigger == null ? null : SignalTrigger.Param as EventQuestParam;
		IsFirstTry = TargetQuest != null && !IsClearedQuest(TargetQuest.SelectQuestID);
	}

	/// <summary>
	/// Takes the home jump and the home spot where the story set them.
	/// </summary>
	public override bool OnEvent(ScriptEventID id, EventTrigger trigger)
	{
		switch (id)
		{
			case ScriptEventID.Scene_Home_Jomp:
				return OnHomeJumpEvent(trigger);
			case ScriptEventID.Scene_HomeEnterSpot:
				return OnEnterHomeSpot(trigger);
		}
		return false;
	}

	/// <summary>
	/// The story's dramas are listed under its quest's id.
	/// </summary>
	protected virtual int GetDramaID()
	{
		return TargetQuest.SelectQuestID.code;
	}

	protected int GetStoryParam()
	{
		return TargetQuest.QuestInfo.storyParam;
	}

	protected IEnumerator QuestStart(QuestTableItem quest)
	{
		return QuestStart(quest, null);
	}

	/// <summary>
	/// Clears the story quest on the server; update_quest_param then reloads its quest param,
	/// for a story that does not go on into another quest start (which loads them itself).
	/// </summary>
	protected IEnumerator HomeQuestClear(bool update_quest_param = false)
	{
		QuestIdentifier quest_id = TargetQuest.SelectQuestID;
		bool end = false;
		var task = NetworkManager.GetInstance().Web.Interface.ClearStoryQuestAsync(quest_id.code).OnComplete(t =>
		{
			CommunicationWaiting.CloseWnd();
			QuestRoomModel.Get().OnQuestResult(quest_id, true);
			end = true;
		}).OnErrorAsOne(obj =>
		{
			end = true;
		});
		NetworkManager.GetInstance().Web.StartTask(task);
		CommunicationWaiting.OpenWnd();
		while (!end)
		{
			yield return null;
		}
		if (update_quest_param)
		{
			yield return StartCoroutine(QuestRoomModel.UpdateQuestParam(new List<int?> { quest_id.code }));
		}
	}

	protected void AnalyticsNotifyClearQuest()
	{
		if (TargetQuest != null)
		{
			SingletonClass<Analytics>.GetInstance().NotifyClearQuest(TargetQuest.SelectQuestID.code);
		}
	}

	protected void StoryEnd()
	{
		DeleteThis();
	}
}
