using UnityEngine;

/// <summary>
/// One text line of the PvP round result (base of UIBtlPvPRoundResultCharacterNameItem): a label
/// that shows a text in the own team's colour or the enemy's, and can be cleared.
/// </summary>
public class UIBtlPvPRoundResultTextItem : MonoBehaviour
{
	[SerializeField] private UILabel label;
	[SerializeField] private Color selfColor = Color.white;
	[SerializeField] private Color enemyColor = Color.white;

	protected void SetText( bool isSelf, string text )
	{
		label.text = text;
		label.color = isSelf ? selfColor : enemyColor;
	}

	public virtual void ClearText()
	{
		label.text = "";
	}
}
