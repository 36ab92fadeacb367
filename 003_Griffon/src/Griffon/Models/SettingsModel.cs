/*
 * Holds server settings, generic key/value setting entries, and "new item" notice flags kept in
 * PlayerPrefs. Request calls SettingsAsync behind a waiting window. UpdateSetting then copies the
 * fixed fields, merges entries into SettingInfoDic through factory-made holders, derives stamina
 * and world-entrance values from int entries, and fires OnChange. Notice checks compare an int
 * entry from the server with the value last saved in PlayerPrefs. The shared instance comes from
 * the Database under "Settings".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	public class SettingsModel : IDisposable , IModel
	{
		public enum UpdatedNotification : int
		{
			NewShopItem	= 0,
			NewSkill	= 1
		}

		public const int PvpHour = 1;
		public const int PvpMinute = 0;

		/// <summary>
		/// Keys for SettingInfoDic that are read as ints. A missing or non-int entry reads as 0.
		/// </summary>
		public static string InfoKey_ShopNew = "shop_new";
		public static string InfoKey_SkillNew = "skill_new";
		public static string InfoKey_PvPBeginner = "pvp_beginner_stage";
		public static string InfoKey_InvitationCodeActivated = "invitation_code_activated";
		public static string InfoKey_WorldEntranceVisible = "world_entrance_visible";

		public event Action<SettingsModel> OnChange = null;

		/// <summary>
		/// マスターの武器の使用回数で発生するスキル使用数の増減の値の割合
		/// </summary>
		public int SameBonusRatio { get; private set; }

		/// <summary>
		/// マスターの武器の使用回数で発生する素材ドロップ数の増減の値の割合
		/// </summary>
		public int MaterialBonusRatio { get; private set; }

		/// <summary>
		/// メンテナンス中か
		/// </summary>
		public bool Maintenance { get; private set; } 

		/// <summary>
		/// pingの数値ごとのバトル崩壊回復の判定の閾値
		/// </summary>
		public int[] BattlePingMsRanges { get; private set; }

		/// <summary>
		/// CPショップが禁止されているか
		/// </summary>
		public bool IsDisabledCpShop { get;private set; } 

		/// <summary> PvP ニュースが開かれているか? </summary>
		public bool IsOpenPvpNews{ get; set; } 

		/// <summary>
		/// スタミナ最大値
		/// </summary>
		public int StaminaMax { get; private set; }

		/// <summary>
		/// スタミナ回復に必要な秒数
		/// </summary>
		public int StaminaRecoveryIntervalSeconds { get; private set; }

		/// <summary>
		/// スタミナ回復に必要な分数
		/// </summary>
		public float StaminaRecoveryIntervalMinutes { get; private set; }

		/// <summary>
		/// Both values must be non-zero, and missing keys read as 0, so this stays false until the
		/// server sends both.
		/// </summary>
		public bool IsExistStaminaSettings
		{
			get
			{
				return StaminaMax != 0 && StaminaRecoveryIntervalSeconds != 0;
			}
		}

		/// <summary>
		/// ワールドへの入り口の表示/非表示フラグ
		/// </summary>
		public bool IsWorldEntranceVisible { get; private set; }
		
		/// <summary>
		/// 返ってくるinfoのキー情報
		/// </summary>
		public Dictionary<string, SettingModelInfo> SettingInfoDic { get; private set; }

		public SettingsModel()
		{
			// Defaults in force until the first UpdateSetting. The ping ranges keep these values
			// while responses lack ConnectionThreshold.
			SameBonusRatio = 100;
			MaterialBonusRatio = 50;
			IsDisabledCpShop = false; // 初期値としてお店が表示されているかの方が良い
			IsOpenPvpNews = true;
			BattlePingMsRanges = new int[]{ 200, 2500 };

			SettingInfoDic = new Dictionary<string, SettingModelInfo>();
		}

		public void Dispose()
		{
			OnChange = null;
		}
		
		public void Refresh()
		{
			if( OnChange != null ){ OnChange(this); }
		}
		
		public void Save()
		{

		}
		
		public void Reset()
		{
			// Only the entry dictionary is cleared, and the fixed fields keep their last values.
			SettingInfoDic.Clear();
		}


		/// <summary>
		/// サーバーから取得したデータで更新する
		/// </summary>
		/// <param name="setting">Setting.</param>
		public void UpdateSetting( SettingsResponse setting )
		{
			SameBonusRatio = setting.SameBonusRatio;
			MaterialBonusRatio = setting.MaterialBonusRatio;
			Maintenance = setting.Maintenance;
			// A null threshold list keeps the previous array.
			if( setting.ConnectionThreshold != null ) {
				BattlePingMsRanges = setting.ConnectionThreshold.ToArray();
			}
			UpdateSettingInfo( setting.SettingInfos );
			// Read after the merge so new values apply. A 90 second interval gives 1.5 minutes.
			StaminaMax = GetUpdateNotificationValueFromSettingInfo( "stamina_max" );
			StaminaRecoveryIntervalSeconds = GetUpdateNotificationValueFromSettingInfo( "stamina_recovery_interval" );
			StaminaRecoveryIntervalMinutes = (float)StaminaRecoveryIntervalSeconds / 60;
			
			// The CP shop flag is set to false on every update.
			IsDisabledCpShop = false;

			IsWorldEntranceVisible = ( GetUpdateNotificationValueFromSettingInfo( InfoKey_WorldEntranceVisible ) != 0 );
			
			Refresh();
		}

		/// <summary>
		/// 情報を更新
		/// </summary>
		/// <param name="list">List.</param>
		void UpdateSettingInfo( List<SettingInfo> list )
		{
			for( int i = 0, cnt = list.Count ; i < cnt ; ++i ) 
			{
				SettingModelInfo info = null;
				// An existing holder is reused, so a key's holder type is fixed when it is first
				// created. Keys absent from later responses keep their old values.
				if( !SettingInfoDic.TryGetValue( list[i].Key, out info ) ) {
					info = SettingModelInfoFactory.Create(list[i]);
					SettingInfoDic.Add( list[i].Key, info );
				}
				info.UpdateInfo( list[i] );
				
			}
		}
		
		SettingModelInfo GetSettingModelInfo( string key )
		{
			SettingModelInfo info = null;
			if( SettingInfoDic.TryGetValue(key, out info) ) {
				return info;
			}
			return null;
		}

		/// <summary>
		/// モデルのデータを新しくします
		/// </summary>
		public void Request(Action<SettingsModel> OnComplate)
		{
			var api = Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.Interface;
			var task = api.SettingsAsync()
				.OnComplete(t =>
				{
					// The success path applies the result, closes the waiting window and calls
					// back. The error path only calls back, so RequestAndWait still ends.
					UpdateSetting( t.Result );
					CommunicationWaiting.CloseWnd();
					if( OnComplate != null ) OnComplate(this);
				})
				.OnErrorAsOne(obj => {
					if( OnComplate != null ) OnComplate(this);
				});
			Game.Manager.ManagerBase<NetworkManager>.GetInstance().Web.StartTask(task);
			CommunicationWaiting.OpenWnd();
		}
		
		/// <summary>
		/// モデルのデータを新しくしてWaitする
		/// </summary>
		public IEnumerator RequestAndWait( Action<SettingsModel> OnComplate )
		{
			// The inner callback only ends the wait, and the caller's OnComplate runs once
			// afterwards.
			bool complate = false;
			Request( (SettingsModel obj) => {
				complate = true;
			});
			while( !complate ){ yield return null; }
			
			if( OnComplate != null ) OnComplate( this );
		}
		
		
		/// <summary>
		/// 更新のお知らせflagを見る
		/// </summary>
		/// <param name="type">Type.</param>
		public bool CheckUpdateNotification( UpdatedNotification type )
		{
			// The stored default is -1, so an unsaved flag reads as new. With server value 5, this
			// returns true until SaveUpdatedNotification stores 5, and then false until the server
			// value changes.
			return GetUpdateNotificationValue(type) != PlayerPrefs.GetInt( GetUpdateNotificationKey(type), -1 );
		}
		
		/// <summary>
		/// 更新のお知らせflagを保存
		/// </summary>
		/// <param name="type">Type.</param>
		/// <param name="save">If set to <c>true</c> save.</param>
		public void SaveUpdatedNotification( UpdatedNotification type, bool save )
		{
			// Stores the current server value, and writes PlayerPrefs to disk only when save is
			// true.
			PlayerPrefs.SetInt( GetUpdateNotificationKey(type), GetUpdateNotificationValue(type) );
			if( save ){ PlayerPrefs.Save(); }
		}
		
		/// <summary>
		/// 更新のお知らせのデフォ値を取得
		/// </summary>
		/// <returns>The update notification value.</returns>
		/// <param name="type">Type.</param>
		int GetUpdateNotificationValue( UpdatedNotification type )
		{
			switch( type ) 
			{
			case UpdatedNotification.NewShopItem:
				return GetUpdateNotificationValueFromSettingInfo( InfoKey_ShopNew );
			case UpdatedNotification.NewSkill:
				return GetUpdateNotificationValueFromSettingInfo( InfoKey_SkillNew );
			}
			// Any other enum value reads as 0.
			return 0;
		}
		
		int GetUpdateNotificationValueFromSettingInfo( string key )
		{
			// The as cast makes string-typed entries read as 0 too.
			SettingModelInfoInt info = GetSettingModelInfo( key ) as SettingModelInfoInt;
			if( info != null ){ return info.Value; }
			return 0;
		}
		
		/// <summary>
		/// 更新のお知らせデフォstring化する
		/// </summary>
		/// <returns>The update notification key.</returns>
		/// <param name="type">Type.</param>
		string GetUpdateNotificationKey( UpdatedNotification type )
		{
			// NewShopItem gives the key "SettingsNewShopItem".
			return "Settings" + type.ToString();
		}
		
		/// <summary>
		/// 更新のお知らせする
		/// </summary>
		/// <param name="notifi">Notifi.</param>
		/// <param name="save">If set to <c>true</c> save.</param>
		public static void UpdateNotification( UpdatedNotification notifi, bool save )
		{
			SettingsModel model = SettingsModel.Get();
				// Writes only when the flag differs from the stored value.
				if( model.CheckUpdateNotification( notifi ) ){
					model.SaveUpdatedNotification( notifi, save );
				}
		}

		public int GetPvPBeginnerStageId()
		{
			return GetUpdateNotificationValueFromSettingInfo( InfoKey_PvPBeginner );
		}

		public bool IsInvitationCodeActivated()
		{
			return ( GetUpdateNotificationValueFromSettingInfo( InfoKey_InvitationCodeActivated ) != 0 );
		}
		
		/// <summary>
		/// 設定モデルを取得
		/// </summary>
		/// <returns>The model.</returns>
		public static SettingsModel Get()
		{
			return Database.GetInstance().GetModel<SettingsModel>( "Settings" );
		}
	}

	public static class SettingModelInfoFactory{
		// 情報生成
		public static SettingModelInfo Create( SettingInfo info )
		{
			// Only an exact, case-sensitive "int" type gets an int holder. Every other type, null
			// included, gets a string holder.
			if( string.CompareOrdinal(info.Type, "int") == 0 ){
				return new SettingModelInfoInt();
			}
			
			return new SettingModelInfoString();
		}
	}
	
	// 返ってくるinfoで各データを保存するクラス
	public abstract class SettingModelInfo{
		public abstract void UpdateInfo(SettingInfo info);
	}
	public class SettingModelInfoString : SettingModelInfo{
		public string Value {get; private set;}
		public override void UpdateInfo(SettingInfo info) { Value = info.Value; }
	}
	public class SettingModelInfoInt : SettingModelInfo{
		public int Value {get; private set;}
		public override void UpdateInfo(SettingInfo info) { Value = StringParseHelper.Read_int(info.Value); }
	}
}
