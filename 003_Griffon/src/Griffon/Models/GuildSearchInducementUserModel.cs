using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The users found by name to invite into the guild: UIGuildSearchInducementUser sets
	/// SearchName, UIGuildInducementUserList requests and shows them, and clears the name on close.
	/// </summary>
	public class GuildSearchInducementUserModel : MemberInfoListModel
	{
		public string SearchName { get; set; }

		public static GuildSearchInducementUserModel Get()
		{
			return Database.GetInstance().GetModel<GuildSearchInducementUserModel>("GuildSearchInducementUserModel");
		}

		public void RequestInducementUsers(Action<GuildSearchInducementUserModel> OnComplete)
		{
			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask( web.Interface.SearchUsersAsync( SearchName ).OnComplete( t =>
			{
				if( !t.IsCompleted ) return;

				RemoveMember();
				UpdateMember( t.Result.MemberInfos );
				Refresh();
				if( OnComplete != null ) OnComplete( this );
			}));
		}
	}
}
