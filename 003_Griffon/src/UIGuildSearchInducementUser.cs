/*
 * Takes a player name from the input, stores it as SearchName on the shared search model, and
 * switches the guild menu to its InducementUserList view. The name label is cleared each time the
 * window opens.
 */
using UnityEngine;

public class UIGuildSearchInducementUser : WindowBase
{
	#region SerializeField

	[SerializeField]
	private UIInput nameInput;

	[SerializeField]
	private UILabel nameLabel;

	#endregion SerializeField

	/// <summary>
	/// 開くときに一度呼び出される
	/// </summary>
	public override void Open()
	{
		nameLabel.text = string.Empty;
		
		base.Open();
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		base.Close();
	}


	/// <summary>
	/// 名前を入力し終わった。
	/// </summary>
	private void OnSubmitName()
	{
	}


	/// <summary>
	/// 決定ボタンをタップした
	/// </summary>
	private void OnNameDicision(GameObject gameobject)
	{
		OnSubmitName();

		var name = this.nameInput.text;

		// Empty input changes neither the stored name nor the menu view.
		if(string.IsNullOrEmpty(name))
		{
			return;
		}

		Griffon.Models.GuildSearchInducementUserModel.Get().SearchName = name;

		UIGuildMenu.Get((UIGuildMenu window) => {
				window.OpenByType(UIGuildMenu.GuildDisplayType.InducementUserList);
			});
	}
}
