/*
 * Preset chat row type that adds nothing to UICommonSelectListButton.
 */
using UnityEngine;

public class UIBattlePresetChatListItem : UICommonSelectListButton
{
	public UIBattlePresetChatListItem() : base() { }
}
