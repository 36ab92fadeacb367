/*
 * Keeps one client-side snapshot per room, stored in the Database under a key built from the room
 * id and shared by Get and Remove. Server notices reach it through UpdateFromOutside, which
 * fetches the model, overwrites the room fields, optionally replaces the member slots from a full
 * member list, and then fires OnChange through Refresh. Members live in eight fixed slots, where
 * null means an empty slot. The room notice fills only the first four slots, while the member list
 * can fill all eight. Join checks, fame averages and quest lookups are all derived from these
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solleren.Griffon.Network;

namespace Griffon.Models
{
	/// <summary>
	/// ルーム情報モデル
	/// </summary>
	public class RoomInfoModel : IDisposable, IModel
	{
		/// <summary>
		/// ルーム情報が更新されました
		/// </summary>
		public event Action<RoomInfoModel> OnChange = null;

		/// <summary>
		/// ルームID
		/// </summary>
		public int Id { get; private set; }

		/// <summary>
		/// ルーム状態
		/// </summary>
		public ROOM_STATE RoomState { get; private set; }

		/// <summary>
		/// ルーム種類
		/// </summary>
		public ROOM_TYPE RoomType { get; private set; }

		/// <summary>
		/// ルーム名
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// オーナーID
		/// </summary>
		public int OwnerId { get; private set; }

		/// <summary>
		/// ギルドID
		/// </summary>
		public int GuildId { get; private set; }

		/// <summary>
		/// ギルド名
		/// </summary>
		public string GuildName { get; private set; }
		
		/// <summary>
		/// アライアンス名
		/// </summary>
		public string AllianceName { get; private set; }

		/// <summary>
		/// 途中参加可能か
		/// </summary>
		public bool Joinable { get; private set; }

		/// <summary>
		/// 救援要請可能か
		/// </summary>
		public bool Helpable { get; private set; }

		/// <summary>
		/// 参加制限
		/// </summary>
		public BATTLE_RANK BattleRank { get; private set; }

		/// <summary>
		/// Local copy of one member's data, built only by MakeRoomMemberInfo.
		/// </summary>
		public class RoomMemberInfo
		{
			public int Id { get; set; }
			public MEMBER_STATE State { get; set; }
			public JOB JobCode { get; set; }
			public int Level { get; set; }
			public int Potential { get; set; }
			public int JoinedAt { get; set; }
			public string Name { get; set; }
			public int Fame { get; set; }
		}

		/// <summary>
		/// Slots are filled in order with no gaps: UpdateRoomInfo fills slots 1–4 and clears 5–8,
		/// and UpdateRoomMemberInfos fills slots from a list sorted by Slot.
		/// </summary>
		public RoomMemberInfo Member1 { get; private set; }
		public RoomMemberInfo Member2 { get; private set; }
		public RoomMemberInfo Member3 { get; private set; }
		public RoomMemberInfo Member4 { get; private set; }
		public RoomMemberInfo Member5 { get; private set; }
		public RoomMemberInfo Member6 { get; private set; }
		public RoomMemberInfo Member7 { get; private set; }
		public RoomMemberInfo Member8 { get; private set; }

		/// <summary>
		/// 鯖アドレス
		/// </summary>
		public string Host { get; private set; }

		/// <summary>
		/// 鯖ポート
		/// </summary>
		public int Port { get; private set; }

		/// <summary>
		/// トークン値
		/// </summary>
		public string Token { get; set; }
		public string TeamBattleToken { get; set; }

		/// <summary>
		/// コントローラーが表示するクエストテーブルID
		/// </summary>
		public GriffonData.QuestIdentifier MasterQuestId { get; set; }


		/// <summary>
		/// PVPルームなのかどうか
		/// </summary>
		public bool IsPvpRoom { get; private set; }

		/// <summary>
		/// 入室中のキャラクターフェイム平均
		/// </summary>
		public int RoomAverageFame
		{
			get
			{
				// Averages only over occupied slots, and integer division truncates: fames 10 and
				// 11 give 21 / 2 = 10.
				int sum = 0;
				int count = 0;
				if( Member1 != null ) { sum += Member1.Fame; count++; }
				if( Member2 != null ) { sum += Member2.Fame; count++; }
				if( Member3 != null ) { sum += Member3.Fame; count++; }
				if( Member4 != null ) { sum += Member4.Fame; count++; }
				if( Member5 != null ) { sum += Member5.Fame; count++; }
				if( Member6 != null ) { sum += Member6.Fame; count++; }
				if( Member7 != null ) { sum += Member7.Fame; count++; }
				if( Member8 != null ) { sum += Member8.Fame; count++; }
				
				// An empty room yields 0 instead of dividing by zero.
				if( count == 0 ){ return 0; }
				return sum / count;
			}
		}


		public void Dispose()
		{
			// Clearing the event detaches every listener, so later Refresh calls notify no one.
			this.OnChange = null;
		}

		public void Refresh()
		{
			if( this.OnChange != null ) {
				OnChange(this);
			}
		}

		public void Save()
		{

		}

		/// <summary>
		/// モデルを初期化します
		/// </summary>
		public void Reset()
		{
			
		}

		/// <summary>
		/// No network call is made here; the current data is only re-sent to listeners.
		/// </summary>
		public void Request()
		{
			Refresh();
		}
		
		/// <summary>
		/// 参加可能性チェック
		/// </summary>
		/// <returns><c>true</c> if this instance is can join room; otherwise, <c>false</c>.</returns>
		public bool IsCanJoinRoom()
		{
			// Joining needs the WAITING state and at least one free slot.
			if( RoomState != ROOM_STATE.WAITING ){ return false; }
			if( IsFullMember() ){ return false; }
			
			return true;
		}

		private bool IsFullMember()
		{
			// Capacity follows the globally selected vs mode in PvpRoomModel, not this room's
			// type. Mock battle needs all eight slots filled, while any other mode counts only the
			// first four, so four members already make the room full.
			if( PvpRoomModel.Get().SelectVsMode == PvpRoomModel.VsMode.MockBattle ) {
				if( Member1 != null &&
					Member2 != null &&
					Member3 != null &&
					Member4 != null &&
					Member5 != null &&
					Member6 != null &&
					Member7 != null &&
					Member8 != null ) {
					return true;
				}
			}
			else {
				if( Member1 != null &&
					Member2 != null &&
					Member3 != null &&
					Member4 != null ) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 通知で受けたルーム情報で更新する
		/// </summary>
		/// <param name="info">Info.</param>
		public void UpdateRoomInfo( RoomInfo info )
		{
			// Overwrites every room field from the notice, and server strings pass through
			// Database.ConvSVString.
			Id = info.Id;
			RoomState = (ROOM_STATE)info.RoomState;
			RoomType = (ROOM_TYPE)info.RoomType;
			Name = Database.ConvSVString( info.Name );
			MasterQuestId = QuestTableHelper.Convert( info );
			OwnerId = info.OwnerId;
			GuildId = info.GuildId;
			GuildName = Database.ConvSVString( info.GuildName );
			AllianceName = Database.ConvSVString(info.AllianceName);

			Joinable = info.Joinable;
			Helpable = info.Helpable;
			BattleRank = (BATTLE_RANK)info.BattleRank;
			

			Member1 = MakeRoomMemberInfo( info.Member1Id, info.Member1State, info.Member1JobCode, info.Member1Level, info.Member1Potential, info.Member1JoinedAt, info.Member1Name, info.Member1Fame );
			Member2 = MakeRoomMemberInfo( info.Member2Id, info.Member2State, info.Member2JobCode, info.Member2Level, info.Member2Potential, info.Member2JoinedAt, info.Member2Name, info.Member2Fame );
			Member3 = MakeRoomMemberInfo( info.Member3Id, info.Member3State, info.Member3JobCode, info.Member3Level, info.Member3Potential, info.Member3JoinedAt, info.Member3Name, info.Member3Fame );
			Member4 = MakeRoomMemberInfo( info.Member4Id, info.Member4State, info.Member4JobCode, info.Member4Level, info.Member4Potential, info.Member4JoinedAt, info.Member4Name, info.Member4Fame );
			// The notice carries only four member entries, so slots 5–8 are cleared. A later
			// UpdateRoomMemberInfos call can refill them.
			Member5 = null;
			Member6 = null;
			Member7 = null;
			Member8 = null;


			Host = info.Host;
			Port = info.Port;
			Token = info.Token;
			TeamBattleToken = info.TeamBattleToken;

			

			// Any room type other than MATCH and MATCH_MOCK counts as PvP.
			IsPvpRoom = ( RoomType != ROOM_TYPE.MATCH && RoomType != ROOM_TYPE.MATCH_MOCK );
		}
		
		
		/// <summary>
		/// ルームメンバー情報を更新
		/// </summary>
		public void UpdateRoomMemberInfos( List<Solleren.Griffon.Network.RoomMemberInfo> members )
		{
			// 参加順に並び替え
			members.Sort( (Solleren.Griffon.Network.RoomMemberInfo x, Solleren.Griffon.Network.RoomMemberInfo y) => {
				// Sorts the caller's list in place by Slot ascending, so list position maps to
				// Member1..Member8. Entries beyond the eighth are ignored, and missing ones leave
				// null slots.
				return (int)x.Slot - (int)y.Slot;
			} );

			Member1 = MakeRoomMemberInfo( members, 0, members.Count );
			Member2 = MakeRoomMemberInfo( members, 1, members.Count );
			Member3 = MakeRoomMemberInfo( members, 2, members.Count );
			Member4 = MakeRoomMemberInfo( members, 3, members.Count );
			Member5 = MakeRoomMemberInfo( members, 4, members.Count );
			Member6 = MakeRoomMemberInfo( members, 5, members.Count );
			Member7 = MakeRoomMemberInfo( members, 6, members.Count );
			Member8 = MakeRoomMemberInfo( members, 7, members.Count );
		}

		/// <summary>
		/// ルームメンバー情報を作る
		/// </summary>
		RoomMemberInfo MakeRoomMemberInfo( List<Solleren.Griffon.Network.RoomMemberInfo> members, int index, int memberMax )
		{
			// An index at or past the list count yields null, which is an empty slot.
			if( index < memberMax ){
				Solleren.Griffon.Network.RoomMemberInfo member = members[index];
				return MakeRoomMemberInfo( member.CharacterId,
                                          member.State,
                                          member.JobCode,
                                          member.Level,
                                          member.Potential,
                                          member.JoinedAt,
                                          member.Name,
                                          member.Fame );
			}
			return null;
		}
		
		/// <summary>
		/// ルームメンバー情報を作る
		/// </summary>
        RoomMemberInfo MakeRoomMemberInfo( int? id, int? state, int? job_code, int? level, int? potential, int? joined_at, string name, int? fame )
		{
			// A null or zero id marks an empty slot. For any other id, every numeric field must
			// hold a value, because .Value on a null int? throws InvalidOperationException.
			if( id == null ){ return null; }
			if( id == 0 ){ return null; }
			
			return new RoomMemberInfo
			{
				Id = id.Value,
				State = (MEMBER_STATE)state.Value,
				JobCode = (JOB)job_code.Value,
				Level = level.Value,
				Potential = potential.Value,
				JoinedAt = joined_at.Value,
				Name = Database.ConvSVString(name),
				Fame = fame.Value,
			};
		}
		
		/// <summary>
		/// サーバーからのイベント通知用
		/// そこからの呼び出ししかしないでね。アプリからはむやみに呼び出さないでくれると有難い
		/// </summary>
		/// <param name="info">Info.</param>
		public static void UpdateFromOutside( RoomInfo info )
		{
			// With null members, the slots stay as UpdateRoomInfo set them.
			UpdateFromOutside( info, null );
		}


		public static void UpdateFromOutside( RoomInfo info, List<Solleren.Griffon.Network.RoomMemberInfo> members)
		{
			// モデルの情報を書き換え
			RoomInfoModel model = Get( info.Id );
			// Room fields are written first and members second, so the full list overrides the
			// four notice slots. Refresh runs last, so listeners see both updates.
			model.UpdateRoomInfo( info );
			if( members != null ) {
				model.UpdateRoomMemberInfos( members );
			}

			// モデルが書き換わったので通知を送る
			model.Refresh();
		}

		static string GetKey( int room_id )
		{
			// Room 12 gives the key "RoomInfo12".
			return "RoomInfo" + room_id;
		}

		/// <summary>
		/// 消す
		/// </summary>
		public static void Remove( int room_id )
		{
			Database.GetInstance().DeleteModel( GetKey( room_id ) );
		}
		
		/// <summary>
		/// 有ＲＯＯＭ情報を取得
		/// </summary>
		/// <value>The model.</value>
		public static RoomInfoModel Get( int room_id )
		{
			return Database.GetInstance().GetModel<RoomInfoModel>( GetKey( room_id ) );
		}

		/// <summary>
		/// 情報
		/// </summary>
		/// <returns>The quest info.</returns>
		public GriffonData.QuestTableItem GetQuestInfo()
		{
			return QuestTableHelper.GetQuestInfo( MasterQuestId );
		}

		/// <summary>
		/// クエストエリア情報を取得する
		/// </summary>
		/// <returns>The quest area info.</returns>
		public GriffonData.QuestAreaLocationData GetQuestAreaInfo()
		{
			GriffonData.QuestTableItem questInfo = GetQuestInfo();
			// Returns null when no quest row matches MasterQuestId, and skips the area lookup in
			// that case.
			if( questInfo == null ){ return null; }
			
			return QuestAreaLocationTableHelper.GetQuestAreaLocationData( questInfo.areaId );
		}
	}
}
