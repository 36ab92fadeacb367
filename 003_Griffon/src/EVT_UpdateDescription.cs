/*
 * Home-screen event that plays the update description drama when the home screen signals it, but
 * only if the user has joined a guild.
 */
using Griffon.Models;

using Solleren.Griffon.Network;

public class EVT_UpdateDescription : EVT_HomeEvent
{
	public static string FileName
	{
		get
		{
			return typeof(EVT_UpdateDescription).Name;
		}
	}

	protected override ONLY_ONCE_TUTORIAL GetTutorialEnum()
	{
		return ONLY_ONCE_TUTORIAL.UPDATE_DESCRIPTION;
	}

	protected override int GetDramaID()
	{
		return CharacterDramaConstants.HomeUpdateDescription;
	}

	protected override bool IsNeedPlay(ScriptEventID id)
	{
		if (id == ScriptEventID.Scene_HomeUpdateDescription)
		{
			if (UserInfoModel.Get().IsJoinedGuild())
			{
				return true;
			}
		}
		return false;
	}
}
