/*
 * Home-screen event that plays the monster event drama when the home screen signals it, but only
 * while the monster event model reports an open session.
 */
using Griffon.Models;

using Solleren.Griffon.Network;

public class EVT_EventMonster : EVT_HomeEvent
{
	public static string FileName
	{
		get
		{
			return typeof(EVT_EventMonster).Name;
		}
	}

	protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
	{
		return ONLY_ONCE_TUTORIAL.EVENT_MONSTER;
	}

	protected override int GetDramaID()
	{
		return CharacterDramaConstants.HomeEventMonster;
	}

	protected override bool IsNeedPlay(ScriptEventID id)
	{
		if (id == ScriptEventID.Scene_HomeEventMonster)
		{
			return EventMonsterModel.Get().InSession();
		}
		return false;
	}
}
