using UnityEngine;
using Griffon.Models;

/// <summary>
/// One team's side of the PvP round result: the team's name, its guild experience and its
/// members' names in ranking order (the own character marked, helpers with their icon).
/// </summary>
public class UIBtlPvPRoundResultGuild : MonoBehaviour
{
	[SerializeField] private UILabel teamName;
	[SerializeField] private UILabel guildExp;
	[SerializeField] private UIBtlPvPRoundResultCharacterNameItem[] memberNames = new UIBtlPvPRoundResultCharacterNameItem[0];

	public void SetGuild( bool isSelf, PvPRoundScoreModelBase.TeamScore team )
	{
		teamName.text = team.TeamName;
		guildExp.text = team.GExp.ToString();
		for (int i = 0; i < memberNames.Length; i++)
		{
			if (i < team.Member.Count)
			{
				var member = team.Member[i];
				memberNames[i].SetCharacterName( member.IsSelf, member.IsHelper, member.CharaName );
			}
			else
			{
				memberNames[i].ClearText();
			}
		}
	}

	public void OnOpen()
	{
		foreach (var name in memberNames)
		{
			name.OnOpen();
		}
	}
}
