using UnityEngine;
using Griffon.mission_protocol;

/// <summary>
/// The quest result's rank sprite: SetRank shows the sprite set for the rank (one name for each
/// ranktype, in its order), or hides the sprite for a rank with no name.
/// </summary>
public class UIBtlQuestRank : MonoBehaviour
{
	[SerializeField] private UISprite rankSprite;
	[SerializeField] private string[] rankSpriteNames = new string[0];

	public void SetRank(ranktype rank)
	{
		int index = (int)rank;
		bool hasSprite = index < rankSpriteNames.Length && !string.IsNullOrEmpty(rankSpriteNames[index]);
		rankSprite.gameObject.SetActive(hasSprite);
		if (hasSprite)
		{
			rankSprite.spriteName = rankSpriteNames[index];
		}
	}
}
