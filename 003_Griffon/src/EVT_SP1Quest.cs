/*
 * Home-screen event that plays the SP1 quest drama once a single fixed quest area has been
 * unlocked.
 */
using Griffon.Models;
using GriffonData;
using Solleren.Griffon.Quest;

using Solleren.Griffon.Network;

public class EVT_SP1Quest : EVT_HomeEvent
{
	public static string FileName
	{
		get
		{
			return typeof(EVT_SP1Quest).Name;
		}
	}

	protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
	{
		return ONLY_ONCE_TUTORIAL.FIRST_SP1_QUEST_OPEN;
	}

	protected override int GetDramaID()
	{
		return CharacterDramaConstants.SP1Quest;
	}

	protected override bool IsNeedPlay(ScriptEventID id)
	{
		if (id == ScriptEventID.Scene_HomeSP1Quest)
		{
			// A fixed area identifier. The event plays on its scene event once this area is
			// unlocked.
			AreaParam area = QuestAreaParamManager.FindAreaParam(new QuestAreaIdentifier(14010));
			return QuestAreaParamManager.IsUnlock(area);
		}
		return false;
	}
}
