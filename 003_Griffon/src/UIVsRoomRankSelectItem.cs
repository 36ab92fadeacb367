using Solleren.Griffon.Network;
using UnityEngine;

/// <summary>
/// An entry of the PvP room's rank choice. Its rules, shared with the room list and the
/// character switch: a character may take rooms of its own battle rank or above (a lower rank
/// is over its power limit, which the room list warns of), and a rank shows as its icon.
/// </summary>
public class UIVsRoomRankSelectItem : MonoBehaviour
{
	public static bool CanSelectRank(BATTLE_RANK selectedRank, BATTLE_RANK characterRank, CharacterInfo info)
	{
		return selectedRank >= characterRank;
	}

	/// <summary>Shows the rank's icon; no rank hides the sprite.</summary>
	public static void SetRankSprite(UISprite sprite, BATTLE_RANK? rank)
	{
		sprite.gameObject.SetActive(rank != null);
		if (rank != null)
		{
			sprite.spriteName = "icon_rank_" + (int)rank.Value;
		}
	}
}
