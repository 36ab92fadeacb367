using UnityEngine;
using System.Collections;
using Griffon.Models;

/// <summary>
/// The round's ranking shown over the accolade camera: the own team's members in ranking order
/// (PvPRoundScoreModelBase sorts them, highest total first), in the order the controller places
/// them before the camera. The rendition holds the ranking for a set time.
/// </summary>
public class UIBtlRoundAccolade : WindowBase
{
	[SerializeField]
	private UILabel[] MemberNames = null;

	[SerializeField]
	private UILabel[] MemberScores = null;

	[SerializeField]
	private float RenditionWaitTime = 2f;

	public bool IsRenditionDone { get; private set; }

	public void Setup()
	{
		var members = PvPRoundResultModel.Myself.TeamSelf.Member;
		for (int i = 0; i < MemberNames.Length; ++i)
		{
			bool isShow = i < members.Count;
			MemberNames[i].text = isShow ? members[i].CharaName : string.Empty;
			if (i < MemberScores.Length)
			{
				MemberScores[i].text = isShow ? members[i].TotalScore.ToString() : string.Empty;
			}
		}
	}

	public void StartRendition()
	{
		IsRenditionDone = false;
		StartCoroutine(UIRendition());
	}

	private IEnumerator UIRendition()
	{
		yield return new WaitForSeconds(RenditionWaitTime);
		IsRenditionDone = true;
	}
}
