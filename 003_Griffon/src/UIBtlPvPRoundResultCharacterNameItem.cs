/*
 * A result text item that adds a helper icon. SetCharacterName stores the helper flag and shows
 * the icon to match.
 */
using UnityEngine;
using Griffon.mission_protocol;
using Griffon.Models;

public class UIBtlPvPRoundResultCharacterNameItem : UIBtlPvPRoundResultTextItem
{
	[SerializeField] private GameObject helperIcon;

	private bool isHelper;

	public void SetCharacterName( bool isSelf, bool _isHelper, string text )
	{
		isHelper = _isHelper;
		helperIcon.SetActive( isHelper );

		SetText( isSelf, text );
	}

	public override void ClearText()
	{
		helperIcon.SetActive( false );
		base.ClearText();
	}

	public void OnOpen()
	{
		// ClearText hides the icon but keeps isHelper, so OnOpen shows it again for helpers.
		helperIcon.SetActive( isHelper );
	}
}
