/*
 * Turns typed game messages into the object-array payloads that SenderBase.Send transmits. Each
 * message kind has its own 64-bit constant, and every call also passes 210 and 1. For most kinds,
 * the overload without a callback supplies an empty one. The callback overload boxes each argument
 * through BoxerTags into a positional object[] and calls Send, and the Send-prefixed overloads
 * forward to these two. Callbacks get back the caller's original arguments plus the IAsyncResult
 * and Exception that Send passes to its own callback. Element-count overloads skip boxing and make
 * one Send per field, each carrying a copy of that field's first a_element_count objects; guild
 * battle stage setup exists only in this form.
 */
namespace Griffon.mission_protocol
{
	using System;

	using Griffon.Lorlavik;



	public partial class SenderServer: Griffon.Lorlavik.SenderBase
	{
		/// <summary>
		/// ギルド戦ステージの初期設定
		/// </summary>
		/// <param name="a_objectid">元ネタ: objectid((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:79) (element count:5)</param>
		/// <param name="a_selfteamid">元ネタ: selfteamid((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:80) (element count:5)</param>
		/// <param name="a_onstageid">元ネタ: onstageid((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:81) (element count:5)</param>
		/// <param name="a_grade">元ネタ: grade((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:82) (element count:5)</param>
		/// <param name="a_guildbattlerank">元ネタ: guildbattlerank((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:83) (element count:5)</param>
		/// <param name="a_leftteam">元ネタ: leftteam((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:84) (element count:5)</param>
		/// <param name="a_rightteam">元ネタ: rightteam((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:85) (element count:5)</param>
		/// <param name="a_eventlocs">元ネタ: eventlocs((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:86) (element count:5)</param>
		/// <param name="a_stageid">元ネタ: stageid((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:87) (element count:5)</param>
		/// <param name="a_npcmasterids">元ネタ: npcmasterids((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:88) (element count:5)</param>
		/// <param name="a_element_count">element count</param>
		public void Sendguildbattle_stage_initialize(object[] a_objectid, object[] a_selfteamid, object[] a_onstageid, object[] a_grade, object[] a_guildbattlerank, object[] a_leftteam, object[] a_rightteam, object[] a_eventlocs, object[] a_stageid, object[] a_npcmasterids, uint a_element_count)
		{
			// Ten Send calls go out in parameter order, objectid first and npcmasterids last. Each
			// wraps a fresh copy of the first a_element_count entries of one array as the only
			// element of a one-slot payload: with a_element_count 5, v1 holds a_objectid[0..4] and
			// v2 is { v1 }. Array.Copy throws when a source array is null or shorter than the
			// count. The calls run one after another, so a failure on a_grade comes after
			// objectid, selfteamid and onstageid have already been passed to Send.
			object[] v1 = new object[a_element_count];
			// a_element_count is a uint, so this resolves to the Array.Copy overload that takes a
			// long length.
			Array.Copy(a_objectid,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			// All ten payloads carry the same message constant. The empty callback means the
			// result and any error that Send reports for each one are dropped.
			Send(v2, 886512530531964190, 210, 1, (a, e) => { });
			// The copy into a new array means later changes to the caller's a_selfteamid array do
			// not alter what was passed to Send. The elements themselves are still the same object
			// references, because copying an object[] is shallow.
			object[] v4 = new object[a_element_count];
			Array.Copy(a_selfteamid,v4, a_element_count);
			object[] v5 = new object[1];
			v5[0] = (object)v4;
			Send(v5, 886512530531964190, 210, 1, (a, e) => { });
			object[] v7 = new object[a_element_count];
			Array.Copy(a_onstageid,v7, a_element_count);
			object[] v8 = new object[1];
			v8[0] = (object)v7;
			Send(v8, 886512530531964190, 210, 1, (a, e) => { });
			object[] v11 = new object[a_element_count];
			Array.Copy(a_grade,v11, a_element_count);
			object[] v12 = new object[1];
			v12[0] = (object)v11;
			Send(v12, 886512530531964190, 210, 1, (a, e) => { });
			object[] v13 = new object[a_element_count];
			Array.Copy(a_guildbattlerank,v13, a_element_count);
			object[] v14 = new object[1];
			v14[0] = (object)v13;
			Send(v14, 886512530531964190, 210, 1, (a, e) => { });
			object[] v15 = new object[a_element_count];
			Array.Copy(a_leftteam,v15, a_element_count);
			object[] v16 = new object[1];
			v16[0] = (object)v15;
			Send(v16, 886512530531964190, 210, 1, (a, e) => { });
			object[] v17 = new object[a_element_count];
			Array.Copy(a_rightteam,v17, a_element_count);
			object[] v18 = new object[1];
			v18[0] = (object)v17;
			Send(v18, 886512530531964190, 210, 1, (a, e) => { });
			object[] v19 = new object[a_element_count];
			Array.Copy(a_eventlocs,v19, a_element_count);
			object[] v20 = new object[1];
			v20[0] = (object)v19;
			Send(v20, 886512530531964190, 210, 1, (a, e) => { });
			object[] v21 = new object[a_element_count];
			Array.Copy(a_stageid,v21, a_element_count);
			object[] v22 = new object[1];
			v22[0] = (object)v21;
			Send(v22, 886512530531964190, 210, 1, (a, e) => { });
			object[] v23 = new object[a_element_count];
			Array.Copy(a_npcmasterids,v23, a_element_count);
			object[] v24 = new object[1];
			v24[0] = (object)v23;
			// npcmasterids is the last field sent. Nothing is returned or awaited, so the method
			// ends as soon as this tenth Send call returns.
			Send(v24, 886512530531964190, 210, 1, (a, e) => { });
		}
		/// <summary>
		/// 目の前のオブジェクト(In第一引数)が喋る
		/// </summary>
		/// <param name="a_objectid">元ネタ: objectid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-mission_eventassist.source:12)</param>
		/// <param name="a_textid">元ネタ: textid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-mission_eventassist.source:13)</param>
		public void object_speek(uint a_objectid, uint a_textid)
		{
			// Supplies a do-nothing callback so both forms share one code path. A caller that
			// needs the outcome of the send must use the overload that takes f.
			object_speek(a_objectid, a_textid, (b_objectid, b_textid, ar, e) => { });
		}
		/// <summary>
		/// 目の前のオブジェクト(In第一引数)が喋る
		/// </summary>
		/// <param name="a_objectid">元ネタ: objectid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-mission_eventassist.source:12)</param>
		/// <param name="a_textid">元ネタ: textid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-mission_eventassist.source:13)</param>
		public void object_speek(uint a_objectid, uint a_textid, Action<uint /* a_objectid */, uint /* a_textid */, IAsyncResult, Exception> f)
		{
			// The payload has two slots, objectid at index 0 and textid at index 1. Each uint is
			// wrapped by BoxerTags.Box together with BoxerTag<uint>.Tag, the tag for its type.
			object[] v0 = new object[2];
			v0[0] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_objectid);
			v0[1] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_textid);
			// The callback reads nothing from the transport. It returns the captured a_objectid
			// and a_textid with the IAsyncResult and Exception that Send gives it, so f sees
			// exactly what was sent. The casts are to the types the values already have.
			Send(v0, 949220746694801235, 210, 1, (a, e) => { f((uint)a_objectid, (uint)a_textid, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Send-prefixed name for object_speek without a callback. It forwards unchanged, so both
		/// names send the same payload under the same constant.
		/// </summary>
		public void Sendobject_speek(uint a_objectid, uint a_textid)
		{
			object_speek(a_objectid, a_textid);
		}
		/// <summary>
		/// Same forwarding for the callback form; f is passed through untouched to the overload
		/// that builds the payload.
		/// </summary>
		public void Sendobject_speek(uint a_objectid, uint a_textid, Action<uint /* a_objectid */, uint /* a_textid */, IAsyncResult, Exception> f)
		{
			object_speek(a_objectid, a_textid, f);
		}
		/// <summary>
		/// Element-count form: objectid and textid become two separate Sends under the object_speek
		/// constant, each a one-slot payload holding a copy of the first a_element_count entries.
		/// The elements are not passed through BoxerTags here, so Send receives whatever the caller
		/// put in the arrays.
		/// </summary>
		public void Sendobject_speek(object[] a_objectid, object[] a_textid, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_objectid,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			// The empty callback drops the outcome of this Send. a_textid is still copied and sent
			// afterwards unless Send itself throws.
			Send(v2, 949220746694801235, 210, 1, (a, e) => { });
			object[] v4 = new object[a_element_count];
			Array.Copy(a_textid,v4, a_element_count);
			object[] v5 = new object[1];
			v5[0] = (object)v4;
			Send(v5, 949220746694801235, 210, 1, (a, e) => { });
		}
		/// <summary>
		/// サーバー→クライアント情報共有
		/// </summary>
		/// <param name="a_players">元ネタ: players((server_context)context:Assets/source/gcmgeneratingsource/server-mock_battle.source:15) (element count:8)</param>
		public void update_mockbattle_teaminformation(playerinformation[] a_players)
		{
			// The empty callback keeps the one-argument form a thin wrapper over the callback
			// overload.
			update_mockbattle_teaminformation(a_players, (b_players, ar, e) => { });
		}
		/// <summary>
		/// サーバー→クライアント情報共有
		/// </summary>
		/// <param name="a_players">元ネタ: players((server_context)context:Assets/source/gcmgeneratingsource/server-mock_battle.source:15) (element count:8)</param>
		public void update_mockbattle_teaminformation(playerinformation[] a_players, Action<playerinformation[] /* a_players */, IAsyncResult, Exception> f)
		{
			// The whole players array fills the single payload slot. BoxerTags.Extend turns the
			// per-element playerinformation boxer into one that takes the array, and its Invoke is
			// bound into a Func so the array is boxed in one call. The length is not checked, so a
			// 3-element or an 8-element array is boxed as given.
			object[] v0 = new object[1];
			v0[0] = new Func<playerinformation[],object>(BoxerTags.Extend<playerinformation>((Func<playerinformation,object>)(x=>playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))).Invoke)(a_players);
			// f gets the caller's own a_players reference back, not a copy, so it shows any
			// changes made to that array before f runs.
			Send(v0, 992559916775331624, 210, 1, (a, e) => { f((playerinformation[])a_players, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Forwards to update_mockbattle_teaminformation, which adds the empty callback.
		/// </summary>
		public void Sendupdate_mockbattle_teaminformation(playerinformation[] a_players)
		{
			update_mockbattle_teaminformation(a_players);
		}
		/// <summary>
		/// Forwards with the caller's callback unchanged.
		/// </summary>
		public void Sendupdate_mockbattle_teaminformation(playerinformation[] a_players, Action<playerinformation[] /* a_players */, IAsyncResult, Exception> f)
		{
			update_mockbattle_teaminformation(a_players, f);
		}
		/// <summary>
		/// There is only one field, so this form makes a single Send of a copy of the first
		/// a_element_count players. A count of 0 sends an empty inner array, and a count larger
		/// than a_players.Length makes Array.Copy throw before anything is sent.
		/// </summary>
		public void Sendupdate_mockbattle_teaminformation(object[] a_players, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_players,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			Send(v2, 992559916775331624, 210, 1, (a, e) => { });
		}
		/// <summary>
		/// pvpスタンバイルーム情報の初期化
		/// </summary>
		/// <param name="a_selfobjectid">元ネタ: selfobjectid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:11)</param>
		/// <param name="a_hostobjectid">元ネタ: hostobjectid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:12)</param>
		/// <param name="a_team">元ネタ: team((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:13)</param>
		/// <param name="a_room_status">内容はRoomStatusクラス。部屋の状態(StandingBy=0, Ready, Battle)を入れる。
		/// 元ネタ: room_status((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:15)</param>
		/// <param name="a_slotdetails">元ネタ: slotdetails((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:16) (element count:6)</param>
		/// <param name="a_background">元ネタ: background((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:17)</param>
		/// <param name="a_startbuttonstatus">StartButtonStatusクラス
		/// 元ネタ: startbuttonstatus((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:18)</param>
		/// <param name="a_players">元ネタ: players((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:19) (element count:8)</param>
		public void pvp_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players)
		{
			// The eight arguments pass through in order, with a callback that ignores all ten of
			// its parameters.
			pvp_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_team, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_players, (b_selfobjectid, b_hostobjectid, b_team, b_room_status, b_slotdetails, b_background, b_startbuttonstatus, b_players, ar, e) => { });
		}
		/// <summary>
		/// pvpスタンバイルーム情報の初期化
		/// </summary>
		/// <param name="a_selfobjectid">元ネタ: selfobjectid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:11)</param>
		/// <param name="a_hostobjectid">元ネタ: hostobjectid((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:12)</param>
		/// <param name="a_team">元ネタ: team((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:13)</param>
		/// <param name="a_room_status">内容はRoomStatusクラス。部屋の状態(StandingBy=0, Ready, Battle)を入れる。
		/// 元ネタ: room_status((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:15)</param>
		/// <param name="a_slotdetails">元ネタ: slotdetails((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:16) (element count:6)</param>
		/// <param name="a_background">元ネタ: background((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:17)</param>
		/// <param name="a_startbuttonstatus">StartButtonStatusクラス
		/// 元ネタ: startbuttonstatus((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:18)</param>
		/// <param name="a_players">元ネタ: players((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-pvp_standby_room.source:19) (element count:8)</param>
		public void pvp_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players, Action<uint /* a_selfobjectid */, uint /* a_hostobjectid */, teaminformation /* a_team */, uint /* a_room_status */, roomslotdetail_struct[] /* a_slotdetails */, backgroundparam_struct /* a_background */, uint /* a_startbuttonstatus */, playerinformation[] /* a_players */, IAsyncResult, Exception> f)
		{
			// Slots 0 to 7 follow parameter order: selfobjectid, hostobjectid, team, room_status,
			// slotdetails, background, startbuttonstatus, players. Each value is boxed by the
			// routine for its type: BoxerTags.Box for the four uints, the matching Extensions.Box
			// for teaminformation and backgroundparam_struct, and an Extend-lifted boxer for the
			// two arrays.
			object[] v0 = new object[8];
			v0[0] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_selfobjectid);
			v0[1] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_hostobjectid);
			// teaminformation is boxed whole through teaminformationExtensions.Box with its own
			// tag, taking one slot like the scalars.
			v0[2] = ((Func<teaminformation, object>)(x=>teaminformationExtensions.Box(BoxerTag<teaminformation>.Tag, x)))(a_team);
			// room_status and startbuttonstatus travel as plain uints with no range check, so any
			// uint value is boxed and sent.
			v0[3] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_room_status);
			// slotdetails is boxed element by element through roomslotdetail_structExtensions.Box.
			// The six-element count in the parameter notes is not enforced here.
			v0[4] = new Func<roomslotdetail_struct[],object>(BoxerTags.Extend<roomslotdetail_struct>((Func<roomslotdetail_struct,object>)(x=>roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x))).Invoke)(a_slotdetails);
			v0[5] = ((Func<backgroundparam_struct, object>)(x=>backgroundparam_structExtensions.Box(BoxerTag<backgroundparam_struct>.Tag, x)))(a_background);
			v0[6] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_startbuttonstatus);
			v0[7] = new Func<playerinformation[],object>(BoxerTags.Extend<playerinformation>((Func<playerinformation,object>)(x=>playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))).Invoke)(a_players);
			// As with the other typed sends, f is handed the captured arguments rather than
			// anything decoded from a reply, followed by the IAsyncResult and Exception from Send.
			Send(v0, 1067094211153238504, 210, 1, (a, e) => { f((uint)a_selfobjectid, (uint)a_hostobjectid, (teaminformation)a_team, (uint)a_room_status, (roomslotdetail_struct[])a_slotdetails, (backgroundparam_struct)a_background, (uint)a_startbuttonstatus, (playerinformation[])a_players, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Forwards all eight arguments, so the empty callback is supplied one level down.
		/// </summary>
		public void Sendpvp_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players)
		{
			pvp_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_team, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_players);
		}
		/// <summary>
		/// Forwards the eight arguments and f unchanged.
		/// </summary>
		public void Sendpvp_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, teaminformation a_team, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players, Action<uint /* a_selfobjectid */, uint /* a_hostobjectid */, teaminformation /* a_team */, uint /* a_room_status */, roomslotdetail_struct[] /* a_slotdetails */, backgroundparam_struct /* a_background */, uint /* a_startbuttonstatus */, playerinformation[] /* a_players */, IAsyncResult, Exception> f)
		{
			pvp_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_team, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_players, f);
		}
		/// <summary>
		/// Issues eight Sends under the standby-room constant, one per field in parameter order.
		/// Each is a one-slot payload wrapping a copy of that field's first a_element_count
		/// entries; for a_element_count 2, each payload has the form { object[2] }. A short or null
		/// array on any field makes Array.Copy throw after the earlier fields have already been
		/// passed to Send.
		/// </summary>
		public void Sendpvp_standbyroom_initialize(object[] a_selfobjectid, object[] a_hostobjectid, object[] a_team, object[] a_room_status, object[] a_slotdetails, object[] a_background, object[] a_startbuttonstatus, object[] a_players, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_selfobjectid,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			Send(v2, 1067094211153238504, 210, 1, (a, e) => { });
			object[] v4 = new object[a_element_count];
			Array.Copy(a_hostobjectid,v4, a_element_count);
			object[] v5 = new object[1];
			v5[0] = (object)v4;
			Send(v5, 1067094211153238504, 210, 1, (a, e) => { });
			object[] v7 = new object[a_element_count];
			Array.Copy(a_team,v7, a_element_count);
			object[] v8 = new object[1];
			v8[0] = (object)v7;
			Send(v8, 1067094211153238504, 210, 1, (a, e) => { });
			object[] v11 = new object[a_element_count];
			Array.Copy(a_room_status,v11, a_element_count);
			object[] v12 = new object[1];
			v12[0] = (object)v11;
			Send(v12, 1067094211153238504, 210, 1, (a, e) => { });
			object[] v13 = new object[a_element_count];
			Array.Copy(a_slotdetails,v13, a_element_count);
			object[] v14 = new object[1];
			v14[0] = (object)v13;
			Send(v14, 1067094211153238504, 210, 1, (a, e) => { });
			object[] v15 = new object[a_element_count];
			Array.Copy(a_background,v15, a_element_count);
			object[] v16 = new object[1];
			v16[0] = (object)v15;
			Send(v16, 1067094211153238504, 210, 1, (a, e) => { });
			object[] v17 = new object[a_element_count];
			Array.Copy(a_startbuttonstatus,v17, a_element_count);
			object[] v18 = new object[1];
			v18[0] = (object)v17;
			Send(v18, 1067094211153238504, 210, 1, (a, e) => { });
			object[] v19 = new object[a_element_count];
			Array.Copy(a_players,v19, a_element_count);
			object[] v20 = new object[1];
			v20[0] = (object)v19;
			Send(v20, 1067094211153238504, 210, 1, (a, e) => { });
		}
		/// <summary>
		/// 勝利状況の共有。
		/// </summary>
		/// <param name="a_points">元ネタ: points((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-result_match.source:10) (element count:2)</param>
		/// <param name="a_playerpoint">元ネタ: playerpoint((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-result_match.source:11) (element count:5)</param>
		public void update_team_battlepoint(teampoint_struct[] a_points, round_result_character[] a_playerpoint)
		{
			// The empty callback keeps this form a thin wrapper.
			update_team_battlepoint(a_points, a_playerpoint, (b_points, b_playerpoint, ar, e) => { });
		}
		/// <summary>
		/// 勝利状況の共有。
		/// </summary>
		/// <param name="a_points">元ネタ: points((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-result_match.source:10) (element count:2)</param>
		/// <param name="a_playerpoint">元ネタ: playerpoint((liberty_client_mock_context)context:Assets/source/gcmgeneratingsource/rule-result_match.source:11) (element count:5)</param>
		public void update_team_battlepoint(teampoint_struct[] a_points, round_result_character[] a_playerpoint, Action<teampoint_struct[] /* a_points */, round_result_character[] /* a_playerpoint */, IAsyncResult, Exception> f)
		{
			// Two array slots: team points at index 0 and per-character round results at index 1,
			// each lifted through BoxerTags.Extend with its own element boxer. The parameter notes
			// give 2 and 5 elements, but arrays of any length are boxed as given.
			object[] v0 = new object[2];
			v0[0] = new Func<teampoint_struct[],object>(BoxerTags.Extend<teampoint_struct>((Func<teampoint_struct,object>)(x=>teampoint_structExtensions.Box(BoxerTag<teampoint_struct>.Tag, x))).Invoke)(a_points);
			v0[1] = new Func<round_result_character[],object>(BoxerTags.Extend<round_result_character>((Func<round_result_character,object>)(x=>round_result_characterExtensions.Box(BoxerTag<round_result_character>.Tag, x))).Invoke)(a_playerpoint);
			// f receives the two caller arrays by reference, plus Send's IAsyncResult and
			// Exception.
			Send(v0, 345283492271687223, 210, 1, (a, e) => { f((teampoint_struct[])a_points, (round_result_character[])a_playerpoint, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Forwards to update_team_battlepoint without a callback.
		/// </summary>
		public void Sendupdate_team_battlepoint(teampoint_struct[] a_points, round_result_character[] a_playerpoint)
		{
			update_team_battlepoint(a_points, a_playerpoint);
		}
		/// <summary>
		/// Forwards with f unchanged.
		/// </summary>
		public void Sendupdate_team_battlepoint(teampoint_struct[] a_points, round_result_character[] a_playerpoint, Action<teampoint_struct[] /* a_points */, round_result_character[] /* a_playerpoint */, IAsyncResult, Exception> f)
		{
			update_team_battlepoint(a_points, a_playerpoint, f);
		}
		/// <summary>
		/// Two Sends, points first and then playerpoint, both sized by the one a_element_count.
		/// With a count of 5, a two-entry points array makes Array.Copy throw before anything is
		/// sent.
		/// </summary>
		public void Sendupdate_team_battlepoint(object[] a_points, object[] a_playerpoint, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_points,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			Send(v2, 345283492271687223, 210, 1, (a, e) => { });
			object[] v4 = new object[a_element_count];
			Array.Copy(a_playerpoint,v4, a_element_count);
			object[] v5 = new object[1];
			v5[0] = (object)v4;
			Send(v5, 345283492271687223, 210, 1, (a, e) => { });
		}
		/// <summary>
		///  サーバー側から、コネクションを切る
		/// </summary>
		/// <param name="a_message">元ネタ: message((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:7)</param>
		public void call_close_connection(string a_message)
		{
			// Supplies an empty callback so the outcome of the send is ignored.
			call_close_connection(a_message, (b_message, ar, e) => { });
		}
		/// <summary>
		///  サーバー側から、コネクションを切る
		/// </summary>
		/// <param name="a_message">元ネタ: message((automaton_context)context:Assets/source/gcmgeneratingsource/automaton_protocol.source:7)</param>
		public void call_close_connection(string a_message, Action<string /* a_message */, IAsyncResult, Exception> f)
		{
			// The message string is boxed with BoxerTag<string>.Tag into the only slot, with no
			// null or empty check on a_message beforehand.
			object[] v0 = new object[1];
			v0[0] = ((Func<string, object>)(x=>BoxerTags.Box(BoxerTag<string>.Tag, x)))(a_message);
			// The method touches no connection state itself; it only hands the payload to Send. f
			// receives the original a_message with Send's IAsyncResult and Exception.
			Send(v0, 561943789149208115, 210, 1, (a, e) => { f((string)a_message, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Forwards to call_close_connection without a callback.
		/// </summary>
		public void Sendcall_close_connection(string a_message)
		{
			call_close_connection(a_message);
		}
		/// <summary>
		/// Forwards with f unchanged.
		/// </summary>
		public void Sendcall_close_connection(string a_message, Action<string /* a_message */, IAsyncResult, Exception> f)
		{
			call_close_connection(a_message, f);
		}
		/// <summary>
		/// Sends one payload holding a copy of the first a_element_count entries of a_message,
		/// without boxing.
		/// </summary>
		public void Sendcall_close_connection(object[] a_message, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_message,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			Send(v2, 561943789149208115, 210, 1, (a, e) => { });
		}
		/// <summary>
		/// サーバー⇒クライアントへクエスト失敗を連絡
		/// </summary>
		/// <param name="a_dummy">元ネタ: dummy((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-quest_failure.source:5)</param>
		public void quest_result_failure(uint a_dummy)
		{
			// Supplies an empty callback so the outcome of the send is ignored.
			quest_result_failure(a_dummy, (b_dummy, ar, e) => { });
		}
		/// <summary>
		/// サーバー⇒クライアントへクエスト失敗を連絡
		/// </summary>
		/// <param name="a_dummy">元ネタ: dummy((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-quest_failure.source:5)</param>
		public void quest_result_failure(uint a_dummy, Action<uint /* a_dummy */, IAsyncResult, Exception> f)
		{
			// a_dummy is boxed as a uint into the only slot and sent as given, so 0 is accepted
			// like any other value.
			object[] v0 = new object[1];
			v0[0] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_dummy);
			Send(v0, 338256325616041764, 210, 1, (a, e) => { f((uint)a_dummy, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Forwards to quest_result_failure without a callback.
		/// </summary>
		public void Sendquest_result_failure(uint a_dummy)
		{
			quest_result_failure(a_dummy);
		}
		/// <summary>
		/// Forwards with f unchanged.
		/// </summary>
		public void Sendquest_result_failure(uint a_dummy, Action<uint /* a_dummy */, IAsyncResult, Exception> f)
		{
			quest_result_failure(a_dummy, f);
		}
		/// <summary>
		/// A single Send of a copied a_dummy prefix; a_element_count 0 produces a payload of {
		/// object[0] }.
		/// </summary>
		public void Sendquest_result_failure(object[] a_dummy, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_dummy,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			Send(v2, 338256325616041764, 210, 1, (a, e) => { });
		}
		/// <summary>
		/// メッセージを流すプロトコル。
		/// </summary>
		/// <param name="a_messages">元ネタ: messages((client_battle_context)context:Assets/source/gcmgeneratingsource/rule-pop_shout.source:21) (element count:20)</param>
		public void pop_shout(shout_message_struct[] a_messages)
		{
			// Supplies an empty callback so the outcome of the send is ignored.
			pop_shout(a_messages, (b_messages, ar, e) => { });
		}
		/// <summary>
		/// メッセージを流すプロトコル。
		/// </summary>
		/// <param name="a_messages">元ネタ: messages((client_battle_context)context:Assets/source/gcmgeneratingsource/rule-pop_shout.source:21) (element count:20)</param>
		public void pop_shout(shout_message_struct[] a_messages, Action<shout_message_struct[] /* a_messages */, IAsyncResult, Exception> f)
		{
			// All messages go in one slot as a single array, boxed element by element through
			// shout_message_structExtensions.Box. The 20-element count in the parameter notes is
			// not checked.
			object[] v0 = new object[1];
			v0[0] = new Func<shout_message_struct[],object>(BoxerTags.Extend<shout_message_struct>((Func<shout_message_struct,object>)(x=>shout_message_structExtensions.Box(BoxerTag<shout_message_struct>.Tag, x))).Invoke)(a_messages);
			Send(v0, 888846695693524560, 210, 1, (a, e) => { f((shout_message_struct[])a_messages, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Forwards to pop_shout without a callback.
		/// </summary>
		public void Sendpop_shout(shout_message_struct[] a_messages)
		{
			pop_shout(a_messages);
		}
		/// <summary>
		/// Forwards with f unchanged.
		/// </summary>
		public void Sendpop_shout(shout_message_struct[] a_messages, Action<shout_message_struct[] /* a_messages */, IAsyncResult, Exception> f)
		{
			pop_shout(a_messages, f);
		}
		/// <summary>
		/// A count beyond a_messages.Length, for example 20 for a 5-entry array, makes Array.Copy
		/// throw before Send is called.
		/// </summary>
		public void Sendpop_shout(object[] a_messages, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_messages,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			Send(v2, 888846695693524560, 210, 1, (a, e) => { });
		}
		/// <summary>
		/// 試合結果を記録する
		/// </summary>
		/// <param name="a_handicap">元ネタ: handicap((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:10)</param>
		/// <param name="a_matchbonus">元ネタ: matchbonus((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:11)</param>
		/// <param name="a_before_pvp_point">元ネタ: before_pvp_point((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:12)</param>
		/// <param name="a_after_before_pvp_point">元ネタ: after_before_pvp_point((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:13)</param>
		/// <param name="a_result">元ネタ: result((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:14) (element count:4)</param>
		/// <param name="a_resultitem">元ネタ: resultitem((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:15)</param>
		/// <param name="a_guildbattlescore">元ネタ: guildbattlescore((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:16)</param>
		/// <param name="a_guildbattlefame">元ネタ: guildbattlefame((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:17)</param>
		public void response_match_result(float a_handicap, uint a_matchbonus, uint a_before_pvp_point, uint a_after_before_pvp_point, roundresult_struct[] a_result, result_items_struct a_resultitem, guildbattleresult_struct a_guildbattlescore, guildbattlefameresult_struct a_guildbattlefame)
		{
			// The eight arguments pass through in order with a callback that ignores everything it
			// receives.
			response_match_result(a_handicap, a_matchbonus, a_before_pvp_point, a_after_before_pvp_point, a_result, a_resultitem, a_guildbattlescore, a_guildbattlefame, (b_handicap, b_matchbonus, b_before_pvp_point, b_after_before_pvp_point, b_result, b_resultitem, b_guildbattlescore, b_guildbattlefame, ar, e) => { });
		}
		/// <summary>
		/// 試合結果を記録する
		/// </summary>
		/// <param name="a_handicap">元ネタ: handicap((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:10)</param>
		/// <param name="a_matchbonus">元ネタ: matchbonus((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:11)</param>
		/// <param name="a_before_pvp_point">元ネタ: before_pvp_point((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:12)</param>
		/// <param name="a_after_before_pvp_point">元ネタ: after_before_pvp_point((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:13)</param>
		/// <param name="a_result">元ネタ: result((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:14) (element count:4)</param>
		/// <param name="a_resultitem">元ネタ: resultitem((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:15)</param>
		/// <param name="a_guildbattlescore">元ネタ: guildbattlescore((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:16)</param>
		/// <param name="a_guildbattlefame">元ネタ: guildbattlefame((packed_protocol_value_rule)context:Assets/source/gcmgeneratingsource/rule-response_match_result.source:17)</param>
		public void response_match_result(float a_handicap, uint a_matchbonus, uint a_before_pvp_point, uint a_after_before_pvp_point, roundresult_struct[] a_result, result_items_struct a_resultitem, guildbattleresult_struct a_guildbattlescore, guildbattlefameresult_struct a_guildbattlefame, Action<float /* a_handicap */, uint /* a_matchbonus */, uint /* a_before_pvp_point */, uint /* a_after_before_pvp_point */, roundresult_struct[] /* a_result */, result_items_struct /* a_resultitem */, guildbattleresult_struct /* a_guildbattlescore */, guildbattlefameresult_struct /* a_guildbattlefame */, IAsyncResult, Exception> f)
		{
			// Eight slots in parameter order. handicap is the only float and is boxed with
			// BoxerTag<float>.Tag, the three uints use BoxerTag<uint>.Tag, result is the only
			// array, and the three structs go through their own Extensions.Box.
			object[] v0 = new object[8];
			v0[0] = ((Func<float, object>)(x=>BoxerTags.Box(BoxerTag<float>.Tag, x)))(a_handicap);
			v0[1] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_matchbonus);
			// The before and after PVP points are sent as separate uints exactly as given; no
			// difference or ordering between them is computed or checked.
			v0[2] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_before_pvp_point);
			v0[3] = ((Func<uint, object>)(x=>BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_after_before_pvp_point);
			v0[4] = new Func<roundresult_struct[],object>(BoxerTags.Extend<roundresult_struct>((Func<roundresult_struct,object>)(x=>roundresult_structExtensions.Box(BoxerTag<roundresult_struct>.Tag, x))).Invoke)(a_result);
			v0[5] = ((Func<result_items_struct, object>)(x=>result_items_structExtensions.Box(BoxerTag<result_items_struct>.Tag, x)))(a_resultitem);
			v0[6] = ((Func<guildbattleresult_struct, object>)(x=>guildbattleresult_structExtensions.Box(BoxerTag<guildbattleresult_struct>.Tag, x)))(a_guildbattlescore);
			v0[7] = ((Func<guildbattlefameresult_struct, object>)(x=>guildbattlefameresult_structExtensions.Box(BoxerTag<guildbattlefameresult_struct>.Tag, x)))(a_guildbattlefame);
			// f gets back the eight captured arguments unchanged, then the IAsyncResult and
			// Exception from Send.
			Send(v0, 750797260731301305, 210, 1, (a, e) => { f((float)a_handicap, (uint)a_matchbonus, (uint)a_before_pvp_point, (uint)a_after_before_pvp_point, (roundresult_struct[])a_result, (result_items_struct)a_resultitem, (guildbattleresult_struct)a_guildbattlescore, (guildbattlefameresult_struct)a_guildbattlefame, (IAsyncResult)a, (Exception)e); });
		}
		/// <summary>
		/// Forwards to response_match_result without a callback.
		/// </summary>
		public void Sendresponse_match_result(float a_handicap, uint a_matchbonus, uint a_before_pvp_point, uint a_after_before_pvp_point, roundresult_struct[] a_result, result_items_struct a_resultitem, guildbattleresult_struct a_guildbattlescore, guildbattlefameresult_struct a_guildbattlefame)
		{
			response_match_result(a_handicap, a_matchbonus, a_before_pvp_point, a_after_before_pvp_point, a_result, a_resultitem, a_guildbattlescore, a_guildbattlefame);
		}
		/// <summary>
		/// Forwards with f unchanged.
		/// </summary>
		public void Sendresponse_match_result(float a_handicap, uint a_matchbonus, uint a_before_pvp_point, uint a_after_before_pvp_point, roundresult_struct[] a_result, result_items_struct a_resultitem, guildbattleresult_struct a_guildbattlescore, guildbattlefameresult_struct a_guildbattlefame, Action<float /* a_handicap */, uint /* a_matchbonus */, uint /* a_before_pvp_point */, uint /* a_after_before_pvp_point */, roundresult_struct[] /* a_result */, result_items_struct /* a_resultitem */, guildbattleresult_struct /* a_guildbattlescore */, guildbattlefameresult_struct /* a_guildbattlefame */, IAsyncResult, Exception> f)
		{
			response_match_result(a_handicap, a_matchbonus, a_before_pvp_point, a_after_before_pvp_point, a_result, a_resultitem, a_guildbattlescore, a_guildbattlefame, f);
		}
		/// <summary>
		/// Eight one-slot Sends in parameter order, each sized by the one shared a_element_count.
		/// Every field is an object array in this form, so a count of 1 sends each field as a
		/// one-entry array.
		/// </summary>
		public void Sendresponse_match_result(object[] a_handicap, object[] a_matchbonus, object[] a_before_pvp_point, object[] a_after_before_pvp_point, object[] a_result, object[] a_resultitem, object[] a_guildbattlescore, object[] a_guildbattlefame, uint a_element_count)
		{
			object[] v1 = new object[a_element_count];
			Array.Copy(a_handicap,v1, a_element_count);
			object[] v2 = new object[1];
			v2[0] = (object)v1;
			Send(v2, 750797260731301305, 210, 1, (a, e) => { });
			object[] v4 = new object[a_element_count];
			Array.Copy(a_matchbonus,v4, a_element_count);
			object[] v5 = new object[1];
			v5[0] = (object)v4;
			Send(v5, 750797260731301305, 210, 1, (a, e) => { });
			object[] v7 = new object[a_element_count];
			Array.Copy(a_before_pvp_point,v7, a_element_count);
			object[] v8 = new object[1];
			v8[0] = (object)v7;
			Send(v8, 750797260731301305, 210, 1, (a, e) => { });
			object[] v11 = new object[a_element_count];
			Array.Copy(a_after_before_pvp_point,v11, a_element_count);
			object[] v12 = new object[1];
			v12[0] = (object)v11;
			Send(v12, 750797260731301305, 210, 1, (a, e) => { });
			object[] v13 = new object[a_element_count];
			Array.Copy(a_result,v13, a_element_count);
			object[] v14 = new object[1];
			v14[0] = (object)v13;
			Send(v14, 750797260731301305, 210, 1, (a, e) => { });
			object[] v15 = new object[a_element_count];
			Array.Copy(a_resultitem,v15, a_element_count);
			object[] v16 = new object[1];
			v16[0] = (object)v15;
			Send(v16, 750797260731301305, 210, 1, (a, e) => { });
			object[] v17 = new object[a_element_count];
			Array.Copy(a_guildbattlescore,v17, a_element_count);
			object[] v18 = new object[1];
			v18[0] = (object)v17;
			Send(v18, 750797260731301305, 210, 1, (a, e) => { });
			object[] v19 = new object[a_element_count];
			Array.Copy(a_guildbattlefame,v19, a_element_count);
			object[] v20 = new object[1];
			v20[0] = (object)v19;
			// The last of the eight sends. Like the others, its outcome goes to an empty callback,
			// so the method reports no error that Send passes to that callback.
			Send(v20, 750797260731301305, 210, 1, (a, e) => { });
		}
	}
}
