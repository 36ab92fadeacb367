/*
 * Holds the player's guild battle user information as read-only values that only UpdateInfo
 * changes, and tells listeners of changes through OnChange. The shared instance is fetched from
 * the Database under the type name.
 */
using UnityEngine;
using System;
using Griffon.mission_protocol;

namespace Griffon.Models
{
	public class GuildBattleUserInfoModel : IDisposable, IModel
	{
		public event Action<GuildBattleUserInfoModel> OnChange;
		
		public uint GuildBattleCode {get; private set;}
		public uint HourlyenTryCount {get; private set;}
		public uint PointRate {get; private set;}//倍率

		public GuildBattleUserInfoModel()
		{

		}
		public void Dispose()
		{
			this.OnChange = null;
		}

		public void Refresh()
		{
			if(this.OnChange != null)
				this.OnChange(this);
		}
		
		public void Save()
		{

		}

		public void Reset()
		{

		}

		public static GuildBattleUserInfoModel Get()
		{
			return Database.GetInstance().GetModel<GuildBattleUserInfoModel>("GuildBattleUserInfoModel");
		}
		//ギルドバトルユーザー情報
		public void UpdateInfo(ref guildbattle_user_information_struct info)
		{
			this.GuildBattleCode = info.guildbattlecode;
			this.HourlyenTryCount = info.hourlyentrycount;
			this.PointRate = info.pointrate;
			// Fired after all three assignments, so a listener never reads a mix of old and new
			// values.
			this.Refresh();
		}
	}//GuildBattleUserInfoModel
}//namespace Griffon.Models
