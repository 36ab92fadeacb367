using UnityEngine;

using Griffon.Models;

/// <summary>
/// Guild battle result window: the fame (rate) the battle added and the new total.
/// </summary>
public class UIBtlResultPvpGuildBattleRatePoint : WindowBase
{
	[SerializeField] private UILabel	AddRate;
	[SerializeField] private UILabel	TotalRate;

	public void SetupModel( PvPMatchResultModel.GuildBattleFame fame )
	{
		// Every field uses the same format entry as the match result exp window, with the value as {0}.
		AddRate.text = string.Format( StringTableHelper.GetStringData( 105, 5 ), fame.AddRate );
		TotalRate.text = string.Format( StringTableHelper.GetStringData( 105, 5 ), fame.TotalRate );
	}

	private void OnClickClose()
	{
		Close();
	}
}
