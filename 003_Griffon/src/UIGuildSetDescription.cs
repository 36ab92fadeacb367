/*
 * Edits the guild description. Opening shows a prompt and copies the current description into the
 * input. OK runs the NG-word filter on the text and sends it through RequestChangeGuildInfo. On
 * success a completion dialog appears and the guild menu returns to its top view.
 */
using UnityEngine;
using GriffonData;
using Griffon.Models;

/// <summary>
/// ギルド情報編集(団紹介)
/// </summary>
public class UIGuildSetDescription : WindowBase
{
	#region SerializeField

	[SerializeField]
	private UIInput	descriptionInput;

	[SerializeField]
	private UILabel	descriptionLabel;

	#endregion SerializeField

	static StringData StrKeyComplete	= new StringData(58, 2004);
	static StringData StrKeyPleaseInput	= new StringData(58, 40);

	/// 開く
	public override void Open()
	{
		descriptionLabel.text = StringTableHelper.GetStringData(StrKeyPleaseInput);

		base.Open();

		SetInputDescription();
	}


	/// 閉じる
	public override void Close()
	{
		base.Close();
	}


	/// <summary>
	/// 説明文を入力完了
	/// </summary>
	private void OnSubmitDescription()
	{
		// Replaces the input with its filtered text, so what is sent matches what the player sees.
		this.descriptionInput.text = NgwordTableHelper.AnalysisNGWord(this.descriptionInput.text);
	}


	/// <summary>
	/// テキスト設定
	/// </summary>
	private void SetInputDescription()
	{
		var guild_info = Griffon.Models.UserInfoModel.GetGuildInfo();

		// Without guild info the input is left as it was.
		if(guild_info == null) return;

		if(guild_info.Description.Length == 0)
		{
			this.descriptionInput.text = string.Empty;
		}
		else
		{
			this.descriptionInput.text = guild_info.Description;
		}
	}


	/// <summary>
	/// 団の説明文をリクエスト
	/// </summary>
	/// <param name="description">説明文</param>
	private void RequestChangeDescription(string description)
	{
		var guild_info = Griffon.Models.UserInfoModel.GetGuildInfo();

		if(guild_info == null) return;

		// Only the description argument is given; every other field is passed as null.
		guild_info.RequestChangeGuildInfo(null, description, null, null, null, null, (
			(GuildInfoModel obj) => {
				CommonDialog.Open_Ok(StringTableHelper.GetStringData(StrKeyComplete), null);

				UIGuildMenu.Get((UIGuildMenu window) => {
						window.OpenByType(UIGuildMenu.GuildDisplayType.Top);
					});
			}));
	}


	/// <summary>
	/// 「O K」ボタンが押された場合
	/// </summary>
	private void OnDescriptionDicision(GameObject gameobject)
	{
		// Filters the text first, so the request carries the filtered version.
		OnSubmitDescription();

		RequestChangeDescription(this.descriptionInput.text);
	}


	/// <summary>
	/// 「戻る」ボタンが押された場合
	/// </summary>
	private void OnClose(GameObject gameobject)
	{
		this.Close();
	}
}
