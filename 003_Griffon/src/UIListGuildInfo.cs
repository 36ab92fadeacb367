/*
 * List row that shows one guild's name, master, rank, play style, time zone and master face,
 * filled by SetGuild from a GuildInfoModel. It keeps the guild ID and master alliance code for
 * callers. Request and cancel selections go to the OnRequest and OnCancel callbacks, which are
 * cleared on destroy.
 */
using System;
using UnityEngine;
using Griffon.Models;
using Solleren.Griffon.Network;

public class UIListGuildInfo : UIListItemBase
{
	[SerializeField]
	private UILabel guildNameLabel;

	[SerializeField]
	private UILabel masterNameLabel;

	[SerializeField]
	private UILabel rankLabel;

	[SerializeField]
	private UILabel playStyleLabel;

	[SerializeField]
	private UILabel timeZoneLabel;

	[SerializeField]
	private UIMemberFace masterFace;
	
	public Action<UIListItemBase> OnRequest;
	public Action<UIListItemBase> OnCancel;
	
	public int GuildID
	{
		get;
		private set;
	}

	public string GuildName
	{
		get
		{
			return this.guildNameLabel.text;
		}
	}

	public int AllianceCode
	{
		get;
		private set;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		OnRequest = null;
		OnCancel = null;
	}

	public override void ReOpen()
	{
		Open();
	}

	public void SetGuild( GuildInfoModel guild_info_model )
	{
		GuildID = guild_info_model.GuildID;
        AllianceCode = guild_info_model.MasterAllianceCode;

		if( this.guildNameLabel != null )
		{
            string name = guild_info_model.Name;
			this.guildNameLabel.text = name;
		}

		// The master's member model is looked up once by MasterID and feeds both the name label
		// and the face.
		MemberInfoModel master_model = MemberInfoModel.Get( guild_info_model.MasterID );

		if( this.masterNameLabel != null )
		{
			this.masterNameLabel.text = master_model.Name;
		}

		if( this.rankLabel != null )
		{
			this.rankLabel.text = guild_info_model.RankMaster.name;
		}

		if( this.playStyleLabel != null )
		{
            this.playStyleLabel.text = GuildInfoModel.GetEnqueteStyleText(guild_info_model.EnqueteStyle);
		}

		if( this.timeZoneLabel != null )
		{
			this.timeZoneLabel.text = GuildInfoModel.GetEnqueteTimeZoneText(guild_info_model.EnqueteTime);
		}

		if( this.masterFace != null )
		{
			this.masterFace.SetFace( master_model );
		}
	}

	/// <summary>
	/// Passes this row, not the clicked object, to the subscriber and does nothing when no callback
	/// is set.
	/// </summary>
	private void OnSelectRequest( GameObject gameobject )
	{
		if (this.OnRequest != null)
		{
			OnRequest( this );
		}
	}

	private void OnSelectCancel( GameObject gameobject )
	{
		if (this.OnCancel != null)
		{
			OnCancel( this );
		}
	}
}
