/*
 * Client coroutines that call game-server endpoints for guild actions, character changes, story
 * quest clearing and battle room creation, each returning a typed response object. Every method
 * follows the same sequence. It builds a LitJson object of arguments and enumerates
 * PostTextFromWww against BaseUrl plus a fixed path, re-yielding each value to whoever drives the
 * coroutine. It then either reports a transport failure through the error handler or passes the
 * reply text to ParseResponse with a lambda that maps named JSON fields onto the response class.
 * Cancellation and progress hooks go straight through to PostTextFromWww.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using LitJson;

namespace Solleren.Griffon.Network {

	public partial class GWAPI : GWAPIInterface {

		/// <summary>
		/// Posts notification_id as a JSON integer to /guilds/cancel_application_guild_merger.
		/// Because this is an iterator method, nothing is built or sent until the caller begins
		/// enumerating it, for example by handing it to StartCoroutine.
		/// </summary>
		public IEnumerator CancelApplicationGuildMerger( int notificationId, Action<CancelApplicationGuildMergerResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/guilds/cancel_application_guild_merger";
			var args = new JsonData();
			args["notification_id"] = (JsonData)notificationId;
			// Iterator methods cannot take ref or out parameters, so PostTextFromWww hands back
			// its reply and its failure text through the two lambdas below, which write into these
			// captured locals.
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				// Each value the request produces is re-yielded, so the outer coroutine waits on
				// the same objects. text and errorText are only read after this loop has run to
				// its end.
				yield return x;
			}
			// The fallback is applied after the request finishes. When the caller passed null,
			// both the failure branch and ParseResponse therefore receive the instance
			// ErrorHandler.
			if( error == null ) { error = this.ErrorHandler; }
			// A non-null errorText counts as failure whatever text holds.
			if( errorText != null ) {
				// The handler gets RESTART and DefaultErrorMessage. Only when Debug.isDebugBuild
				// is true does the message also carry a newline, the full URL, the argument JSON
				// and the raw error text. For example, with notificationId 5 the tail reads the
				// URL followed by {"notification_id":5}.
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				// yield break ends the coroutine here, so a failed post never reaches
				// ParseResponse.
				yield break;
			}
			// ParseResponse receives the method name as a label, the raw reply, and a factory
			// lambda that turns the notificationInfos field into a list via
			// NotificationInfo.CreateList. success and error are forwarded unchanged.
			ParseResponse( "CancelApplicationGuildMerger", text,
				( jsonData) => new CancelApplicationGuildMergerResponse() {
					NotificationInfos = NotificationInfo.CreateList( jsonData.GetValueOrDefault( "notificationInfos" ) ),
				}, success, error );
		}
		/// <summary>
		/// Same request shape as CancelApplicationGuildMerger, sending notification_id but to
		/// /guilds/cancel_guild_merger. The response likewise carries only the notificationInfos
		/// list.
		/// </summary>
		public IEnumerator CancelGuildMerger( int notificationId, Action<CancelGuildMergerResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/guilds/cancel_guild_merger";
			var args = new JsonData();
			args["notification_id"] = (JsonData)notificationId;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			ParseResponse( "CancelGuildMerger", text,
				( jsonData) => new CancelGuildMergerResponse() {
					NotificationInfos = NotificationInfo.CreateList( jsonData.GetValueOrDefault( "notificationInfos" ) ),
				}, success, error );
		}
		/// <summary>
		/// Takes no request arguments, so args stays an empty JsonData when posted to
		/// /pvp/cancel_match_make.
		/// </summary>
		public IEnumerator CancelMatchMake( Action<CancelMatchMakeResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/pvp/cancel_match_make";
			var args = new JsonData();
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// The factory sets no fields, so the response object carries nothing read from the
			// reply.
			ParseResponse( "CancelMatchMake", text,
				( jsonData) => new CancelMatchMakeResponse() {
				}, success, error );
		}
		/// <summary>
		/// Mirrors CancelMatchMake for /guilds/cancel_transfer: no arguments are sent, and an empty
		/// CancelTransferResponse is built.
		/// </summary>
		public IEnumerator CancelTransfer( Action<CancelTransferResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/guilds/cancel_transfer";
			var args = new JsonData();
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			ParseResponse( "CancelTransfer", text,
				( jsonData) => new CancelTransferResponse() {
				}, success, error );
		}
		/// <summary>
		/// Sends the new name under the name key to /characters/change_name. The reply's
		/// characterInfo field is converted through CharacterInfo.Create.
		/// </summary>
		public IEnumerator ChangeCharacterName( string name, Action<ChangeCharacterNameResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/characters/change_name";
			var args = new JsonData();
			args["name"] = (JsonData)name;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// Same response mapping as ChangeJob: a single CharacterInfo taken from characterInfo.
			ParseResponse( "ChangeCharacterName", text,
				( jsonData) => new ChangeCharacterNameResponse() {
					CharacterInfo = CharacterInfo.Create( jsonData.GetValueOrDefault( "characterInfo" ) ),
				}, success, error );
		}
		/// <summary>
		/// Sends job_code as a JSON integer to /characters/change_job and reads back the character
		/// the same way ChangeCharacterName does.
		/// </summary>
		public IEnumerator ChangeJob( int jobCode, Action<ChangeJobResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/characters/change_job";
			var args = new JsonData();
			args["job_code"] = (JsonData)jobCode;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			ParseResponse( "ChangeJob", text,
				( jsonData) => new ChangeJobResponse() {
					CharacterInfo = CharacterInfo.Create( jsonData.GetValueOrDefault( "characterInfo" ) ),
				}, success, error );
		}
		/// <summary>
		/// Sends quest_code to /quests/clear_story. The reply is mapped into two item lists and a
		/// stone count.
		/// </summary>
		public IEnumerator ClearStoryQuest( int questCode, Action<ClearStoryQuestResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/quests/clear_story";
			var args = new JsonData();
			args["quest_code"] = (JsonData)questCode;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// StoneCount uses LitJson's explicit int conversion on whatever GetValueOrDefault
			// returns, so the factory depends on stoneCount arriving as an integer. The two list
			// fields go through their own CreateList helpers.
			ParseResponse( "ClearStoryQuest", text,
				( jsonData) => new ClearStoryQuestResponse() {
					ItemInfos = ItemInfo.CreateList( jsonData.GetValueOrDefault( "itemInfos" ) ),
					StackedItemInfos = StackedItemInfo.CreateList( jsonData.GetValueOrDefault( "stackedItemInfos" ) ),
					StoneCount = (int)jsonData.GetValueOrDefault( "stoneCount" ),
				}, success, error );
		}
		/// <summary>
		/// Posts no arguments to /guilds/comeback. The reply is read into the same three objects as
		/// CreateGuild: user, guild, and the guild master as a MemberInfo.
		/// </summary>
		public IEnumerator Comeback( Action<ComebackResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/guilds/comeback";
			var args = new JsonData();
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// masterInfo is parsed with MemberInfo.Create even though the property is named
			// MasterInfo.
			ParseResponse( "Comeback", text,
				( jsonData) => new ComebackResponse() {
					UserInfo = UserInfo.Create( jsonData.GetValueOrDefault( "userInfo" ) ),
					GuildInfo = GuildInfo.Create( jsonData.GetValueOrDefault( "guildInfo" ) ),
					MasterInfo = MemberInfo.Create( jsonData.GetValueOrDefault( "masterInfo" ) ),
				}, success, error );
		}
		/// <summary>
		/// Sends title and body as JSON strings to /guilds/create_board.
		/// </summary>
		public IEnumerator CreateBoard( string title, string body, Action<CreateBoardResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/guilds/create_board";
			var args = new JsonData();
			args["title"] = (JsonData)title;
			args["body"] = (JsonData)body;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// The reply's boards field is turned into a list through BoardInfo.CreateList.
			ParseResponse( "CreateBoard", text,
				( jsonData) => new CreateBoardResponse() {
					Boards = BoardInfo.CreateList( jsonData.GetValueOrDefault( "boards" ) ),
				}, success, error );
		}
		/// <summary>
		/// Sends name, job_code, gender and slot to /characters/create, plus state_id when one is
		/// given. The reply's characterId is cast to int.
		/// </summary>
		public IEnumerator CreateCharacter( string name, int jobCode, int gender, int slot, int? stateId, Action<CreateCharacterResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/characters/create";
			var args = new JsonData();
			args["name"] = (JsonData)name;
			args["job_code"] = (JsonData)jobCode;
			args["gender"] = (JsonData)gender;
			args["slot"] = (JsonData)slot;
			// state_id is written only when stateId has a value, so a null leaves the key out of
			// the JSON rather than sending null. For example, ("Hero", 3, 1, 0, null) posts
			// {"name":"Hero","job_code":3,"gender":1,"slot":0}, while stateId 7 adds "state_id":7.
			if( stateId != null ) { args["state_id"] = stateId != null ? (JsonData)(stateId.Value) : null; }
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// CharacterId relies on the same LitJson int conversion as StoneCount in
			// ClearStoryQuest.
			ParseResponse( "CreateCharacter", text,
				( jsonData) => new CreateCharacterResponse() {
					CharacterId = (int)jsonData.GetValueOrDefault( "characterId" ),
				}, success, error );
		}
		/// <summary>
		/// Sends the guild name, three integer enquete values and the can_auto_join flag to
		/// /guilds/create. The bool becomes a JSON true or false.
		/// </summary>
		public IEnumerator CreateGuild( string name, int enqueteAge, int enqueteStyle, int enqueteTime, bool canAutoJoin, Action<CreateGuildResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/guilds/create";
			var args = new JsonData();
			args["name"] = (JsonData)name;
			args["enquete_age"] = (JsonData)enqueteAge;
			args["enquete_style"] = (JsonData)enqueteStyle;
			args["enquete_time"] = (JsonData)enqueteTime;
			args["can_auto_join"] = (JsonData)canAutoJoin;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// Maps userInfo, guildInfo and masterInfo exactly as Comeback does, so the two
			// responses can be handled alike.
			ParseResponse( "CreateGuild", text,
				( jsonData) => new CreateGuildResponse() {
					UserInfo = UserInfo.Create( jsonData.GetValueOrDefault( "userInfo" ) ),
					GuildInfo = GuildInfo.Create( jsonData.GetValueOrDefault( "guildInfo" ) ),
					MasterInfo = MemberInfo.Create( jsonData.GetValueOrDefault( "masterInfo" ) ),
				}, success, error );
		}
		/// <summary>
		/// Sends name plus the feed, allow_guild_members and allow_friends flags to
		/// /guildbattle/create. Only roomInfo is read back.
		/// </summary>
		public IEnumerator CreateGuildBattleRoom( string name, bool feed, bool allowGuildMembers, bool allowFriends, Action<CreateGuildBattleRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/guildbattle/create";
			var args = new JsonData();
			args["name"] = (JsonData)name;
			args["feed"] = (JsonData)feed;
			args["allow_guild_members"] = (JsonData)allowGuildMembers;
			args["allow_friends"] = (JsonData)allowFriends;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			ParseResponse( "CreateGuildBattleRoom", text,
				( jsonData) => new CreateGuildBattleRoomResponse() {
					RoomInfo = RoomInfo.Create( jsonData.GetValueOrDefault( "roomInfo" ) ),
				}, success, error );
		}
		/// <summary>
		/// Sends the same four fields as CreateGuildBattleRoom plus an integer rank, to
		/// /mockbattle/create.
		/// </summary>
		public IEnumerator CreateMockBattleRoom( string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank, Action<CreateMockBattleRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/mockbattle/create";
			var args = new JsonData();
			args["name"] = (JsonData)name;
			args["feed"] = (JsonData)feed;
			args["allow_guild_members"] = (JsonData)allowGuildMembers;
			args["allow_friends"] = (JsonData)allowFriends;
			args["rank"] = (JsonData)rank;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// Of the room-creating calls here, this is the only one that also reads
			// roomMemberInfos, through RoomMemberInfo.CreateList.
			ParseResponse( "CreateMockBattleRoom", text,
				( jsonData) => new CreateMockBattleRoomResponse() {
					RoomInfo = RoomInfo.Create( jsonData.GetValueOrDefault( "roomInfo" ) ),
					RoomMemberInfos = RoomMemberInfo.CreateList( jsonData.GetValueOrDefault( "roomMemberInfos" ) ),
				}, success, error );
		}
		/// <summary>
		/// Same arguments as CreateGuildBattleRoom, with no rank, posted to /npcbattle/create. The
		/// response holds only RoomInfo.
		/// </summary>
		public IEnumerator CreateNpcBattleRoom( string name, bool feed, bool allowGuildMembers, bool allowFriends, Action<CreateNpcBattleRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/npcbattle/create";
			var args = new JsonData();
			args["name"] = (JsonData)name;
			args["feed"] = (JsonData)feed;
			args["allow_guild_members"] = (JsonData)allowGuildMembers;
			args["allow_friends"] = (JsonData)allowFriends;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			ParseResponse( "CreateNpcBattleRoom", text,
				( jsonData) => new CreateNpcBattleRoomResponse() {
					RoomInfo = RoomInfo.Create( jsonData.GetValueOrDefault( "roomInfo" ) ),
				}, success, error );
		}
		/// <summary>
		/// Posts no arguments to /npcbattle/tutorial and reads back a RoomInfo the same way
		/// CreateNpcBattleRoom does.
		/// </summary>
		public IEnumerator CreateNpcBattleTutorialRoom( Action<CreateNpcBattleTutorialRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/npcbattle/tutorial";
			var args = new JsonData();
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			ParseResponse( "CreateNpcBattleTutorialRoom", text,
				( jsonData) => new CreateNpcBattleTutorialRoomResponse() {
					RoomInfo = RoomInfo.Create( jsonData.GetValueOrDefault( "roomInfo" ) ),
				}, success, error );
		}
		/// <summary>
		/// Sends the same five fields as CreateMockBattleRoom, including rank, to /pvp/create.
		/// Unlike the mock battle call, only roomInfo is mapped into the response.
		/// </summary>
		public IEnumerator CreatePvPRoom( string name, bool feed, bool allowGuildMembers, bool allowFriends, int rank, Action<CreatePvPRoomResponse> success, RpcErrorHandler error, System.Action throwIfCancelRequested, System.Action<float> reportProgress ) {
			var path = "/pvp/create";
			var args = new JsonData();
			args["name"] = (JsonData)name;
			args["feed"] = (JsonData)feed;
			args["allow_guild_members"] = (JsonData)allowGuildMembers;
			args["allow_friends"] = (JsonData)allowFriends;
			args["rank"] = (JsonData)rank;
			string text = null, errorText = null;
			foreach( var x in PostTextFromWww( BaseUrl + path, true, args, throwIfCancelRequested, reportProgress,
				( x) => { text = x; },
				( x) => { errorText = x; } ) ) {
				yield return x;
			}
			if( error == null ) { error = this.ErrorHandler; }
			if( errorText != null ) {
				error( RESTART, DefaultErrorMessage + (Debug.isDebugBuild ? "\n" + BaseUrl + path + " " + args.ToJson() + "\n" + errorText : string.Empty ), null );
				yield break;
			}
			// Label, reply and callbacks go to ParseResponse as in every other method here. On a
			// transport failure this point is never reached.
			ParseResponse( "CreatePvPRoom", text,
				( jsonData) => new CreatePvPRoomResponse() {
					RoomInfo = RoomInfo.Create( jsonData.GetValueOrDefault( "roomInfo" ) ),
				}, success, error );
		}
	}
}
