/*
 * Home-screen event that plays the guild battle drama. It plays only when the versus menu is
 * released and a guild versus schedule is in session.
 */
using Griffon.Models;

using Solleren.Griffon.Network;

public class EVT_GuildBattle : EVT_HomeEvent
{
	public static string FileName
	{
		get
		{
			return typeof(EVT_GuildBattle).Name;
		}
	}

	protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
	{
		return ONLY_ONCE_TUTORIAL.GUILD_VS;
	}

	protected override int GetDramaID()
	{
		return CharacterDramaConstants.HomeGuildBattle;
	}

	protected override bool IsNeedPlay(ScriptEventID id)
	{
		if (id == ScriptEventID.Scene_HomeGuildBattle)
		{
			bool isReleased = EventScriptTutorial.IsReleasedVsMenu();
			// Even when the menu is released, the event does not play if the schedule model has no
			// guild versus entry in session.
			if (ScheduleModel.Get().GetInfoInSession(SCHEDULE_KIND.GUILD_VS) == null)
			{
				isReleased = false;
			}
			return isReleased;
		}
		return false;
	}
}
