/*
 * Shows a quick score estimate for both guilds from a PvPRoundScoreModel. Open and Setup forward
 * to the self and enemy guild panels.
 */
using UnityEngine;

using Griffon.Models;

public class UIBtlPvPQuickEstimationScore : WindowBase
{
	[SerializeField] private UIBtlPvPRoundResultGuild guildSelf;
	[SerializeField] private UIBtlPvPRoundResultGuild guildEnemy;

	public override void Open()
	{
		base.Open();

		guildSelf.OnOpen();
		guildEnemy.OnOpen();
	}

	public void Setup( PvPRoundScoreModel model )
	{
		// true marks the player's own guild panel.
		guildSelf.SetGuild( true, model.TeamSelf );
		guildEnemy.SetGuild( false, model.TeamEnemy );
	}

	private void OnClose()
	{
		Close();
	}
}
