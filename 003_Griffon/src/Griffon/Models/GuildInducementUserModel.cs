using System;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// The users the server recommends inviting into the guild (UIGuildInducementUserList), asked
	/// for at most once per UT_GuildInducementUser.
	/// </summary>
	public class GuildInducementUserModel : MemberInfoListModel
	{
		DateTime timeCanBeRequested = DateTime.MinValue;

		public static GuildInducementUserModel Get()
		{
			return Database.GetInstance().GetModel<GuildInducementUserModel>("GuildInducementUserModel");
		}

		/// <summary>Inside the interval, listeners get the list already held.</summary>
		public void RequestInducementUsers(Action<GuildInducementUserModel> OnComplete)
		{
			if( timeCanBeRequested > DateTime.Now )
			{
				Refresh();
				if( OnComplete != null ) OnComplete( this );
				return;
			}
			timeCanBeRequested = DateTime.Now + ModelConstants.UT_GuildInducementUser;

			WebAPI web = NetworkManager.GetInstance().Web;
			web.StartTask( web.Interface.RecommendedUsersAsync().OnComplete( t =>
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
