/*
 * Places each player's preview model in the slot given by slotno, first player per slot winning,
 * clears unused slots, and reports whether any model is still loading.
 */
using UnityEngine;

using Griffon;
using Griffon.mission_protocol;

public class UIBtlStandbyRoundTeamModel : GriffonBehaviour
{
	[SerializeField]
	private UIBtlStandbyRoundModel[]       models;

	public void SetTeam(playerinformation[] infos)
	{
		// Indexed by slot number, so every slotno must be below models.Length.
		bool[] roomDetailChecked = new bool[this.models.Length];

		foreach(playerinformation info in infos)
		{
			if(roomDetailChecked[info.slotno] == false)
			{
				roomDetailChecked[info.slotno] = true;
				this.models[info.slotno].SetPlayerInformation(info);
			}
		}

		for(int i = 0; i < this.models.Length; i++)
		{
			if(!roomDetailChecked[i])
			{
				this.models[i].Clear();
			}
		}
	}

	/// <summary>
	/// モデルのロード中判定
	/// </summary>
	/// <returns>一人でもロード中ならtrueを返す。</returns>
	public bool IsLoadingNow()
	{
		foreach (UIBtlStandbyRoundModel member in this.models)
		{
			if (member.IsModelLoadingNow)
			{
				return true;
			}
		}

		return false;
	}

}
