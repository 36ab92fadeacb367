/*
 * Fills a text input with the selected character's name when the window opens. On OK, it sends the
 * edited label text to UserInfoModel.ChangeCharacterName, and both callbacks it passes close the
 * window.
 */
using UnityEngine;
using Griffon.Models;
using Solleren.Griffon.Network;
using CharacterInfo = Solleren.Griffon.Network.CharacterInfo;

public class ChangeAvatarNameWindow : WindowBase
{

	[SerializeField]
	private UIInput NameInput = null;

	[SerializeField]
	private GameButton OKButton = null;

	public override void Open()
	{
		base.Open();
		InitializeItem();
	}

	private void InitializeItem()
	{
		CharacterInfo info = UserInfoModel.Get().GetSelectedCharacter();
		NameInput.label.text = info.Name;
	}
	
	private void OnOK()
	{
		UserInfoModel.ChangeCharacterName(NameInput.label.text,
			() => {
				Close();
			},
			() => { 
				Close(); 
			}
		);
	}
}
