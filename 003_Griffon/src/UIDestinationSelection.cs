/*
 * Lets the user pick a destination (guild, friends or a caller-defined custom choice) and runs the
 * matching callback before closing. Open locks the guild button when the user has no guild info.
 * It shows the custom button only when its label text is non-empty, so CustomButton must be set
 * before Open.
 */
using UnityEngine;

public class UIDestinationSelection : WindowBase
{
	[SerializeField]
	UILabel titleLabel = null;
	[SerializeField]
	UILabel customButtonLabel = null;

	[SerializeField]
	GameButton guildMemberButton = null;
	[SerializeField]
	GameButton customButton = null;

	public string Title { get { return this.titleLabel.text; } set { this.titleLabel.text = value; } }
	public string CustomButton { get { return this.customButtonLabel.text; } set { this.customButtonLabel.text = value; } }

	public System.Action OnSelectGuild = null;
	public System.Action OnSelectFriend = null;
	public System.Action OnSelectCustom = null;


	public void Clear()
	{
		this.OnSelectGuild = null;
		this.OnSelectFriend = null;
		this.OnSelectCustom = null;

		this.CustomButton = string.Empty;
		this.Title = string.Empty;
	}


	public override void Open()
	{
		base.Open();

		Griffon.Models.GuildInfoModel guild_info = Griffon.Models.UserInfoModel.GetGuildInfo();
		this.guildMemberButton.SetButtonLock(guild_info == null);

		this.customButton.gameObject.SetActive(!string.IsNullOrEmpty(this.customButtonLabel.text));
	}

	public override void Close()
	{
		base.Close();

		// Only the guild and friend callbacks are cleared here; OnSelectCustom and the labels are
		// reset by Clear.
		OnSelectGuild = null;
		OnSelectFriend = null;
	}


	void OnGuild(GameObject gameobject)
	{
		// The callback runs before Close, while this window is still open.
		if (this.OnSelectGuild != null) { this.OnSelectGuild(); }
		this.Close();
	}

	void OnFriend(GameObject gameobject)
	{
		if (this.OnSelectFriend != null) { this.OnSelectFriend(); }
		this.Close();
	}

	void OnCustom(GameObject gameobject)
	{
		if (this.OnSelectCustom != null) { this.OnSelectCustom(); }
		this.Close();
	}
	
	void OnClose(GameObject gameobject)
	{
		this.Close();
	}
}
