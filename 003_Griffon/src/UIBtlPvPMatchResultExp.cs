/*
 * Fills the PvP match-result window's guild experience and bonus point labels from a
 * PvPMatchResultModel.
 */
using UnityEngine;

using Griffon.Models;

public class UIBtlPvPMatchResultExp : WindowBase
{
	[SerializeField] private UILabel	BaseExp;
	[SerializeField] private UILabel	BonusExp;
	[SerializeField] private UILabel	HandicapExp;
	[SerializeField] private UILabel	TotalExp;
	[SerializeField] private UILabel	BonusBP;

	public void SetupModel( PvPMatchResultModel model )
	{
		// All five labels use the same format string, table 105 entry 5, with their model value as
		// {0}.
		BaseExp.text = string.Format( StringTableHelper.GetStringData( 105, 5 ), model.SelfBaseGuildExp );
		BonusExp.text = string.Format( StringTableHelper.GetStringData( 105, 5 ), model.SelfBonusGuildExp );
		HandicapExp.text = string.Format( StringTableHelper.GetStringData( 105, 5 ), model.SelfHandicapGuildExp );
		TotalExp.text = string.Format( StringTableHelper.GetStringData( 105, 5 ), model.SelfGuildExp );
		BonusBP.text = string.Format( StringTableHelper.GetStringData( 105, 5 ), model.SelfBonusPvpPoint );
	}

	private void OnClickClose()
	{
		Close();
	}
}
