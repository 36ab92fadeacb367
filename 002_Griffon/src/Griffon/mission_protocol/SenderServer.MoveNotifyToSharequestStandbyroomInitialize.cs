/*
 * Builds and sends tagged messages through the Send method inherited from
 * Griffon.Lorlavik.SenderBase, one message kind per region. Each scalar or struct argument is
 * wrapped by a Box call keyed by its BoxerTag<T>.Tag, and each array by BoxerTags.Extend, which
 * turns a per-element boxer into an array boxer. The wrapped values are packed in parameter order
 * into an object[] and passed to Send with a 64-bit constant specific to the message and the
 * constants 210 and 1, which every Send call here shares. Each message offers a no-callback
 * overload that supplies an empty callback, a callback overload that performs the send, and
 * Send-prefixed aliases of both. Most messages also accept pre-built object[] buffers plus an
 * element count; these copy a prefix of each buffer and send it without any Box step.
 */
using System;
using System.Net.Sockets;
using System.Xml.Schema;
using UnityEngine;
using ProtoBuf;

using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
	//! sender.
	public partial class SenderServer : Griffon.Lorlavik.SenderBase
	{
		#region send.
		//! プレイヤーの移動を通知する.
		public void move_notify(move_struct[] a_movedata)
		{
			// Supplies a callback that discards its arguments, so completion results and
			// exceptions from Send are not observed; callers who need them must use the overload
			// taking f.
			move_notify(a_movedata, (b_movedata, ar, e) => { });
		}
		//! プレイヤーの移動を通知する.
		public void move_notify(move_struct[] a_movedata, Action<move_struct[], IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Extend<move_struct>(x => move_structExtensions.Box(BoxerTag<move_struct>.Tag, x))(a_movedata) }, 891629668467789892UL, 210UL, 1UL, (a, e) => f(a_movedata, a, e));
		}
		//! プレイヤーの移動を通知する.
		public void Sendmove_notify(move_struct[] a_movedata)
		{
			// Alias with the same behaviour as move_notify(a_movedata), including the discarded
			// callback.
			move_notify(a_movedata);
		}
		//! プレイヤーの移動を通知する.
		public void Sendmove_notify(move_struct[] a_movedata, Action<move_struct[], IAsyncResult, System.Exception> f)
		{
			// Alias that forwards f unchanged, so f still receives the original array alongside
			// Send's IAsyncResult and exception.
			move_notify(a_movedata, f);
		}
		//! プレイヤーの移動を通知する.
		public void Sendmove_notify(object[] a_movedata, uint a_element_count)
		{
			// Allocates exactly a_element_count slots; a count of zero gives an empty array, which
			// is still handed to Send.
			object[] movedata_ = new object[a_element_count];
			// Copies the first a_element_count references from the caller's buffer, so a larger
			// reusable buffer can be passed. For example, a count of 2 with a 5-slot buffer sends
			// only indices 0 and 1. Array.Copy throws if the buffer is null or shorter than the
			// count. Unlike the typed overload, no Box call is applied to the elements here.
			Array.Copy(a_movedata, movedata_, a_element_count);
			// Send.
			Send(new object[]{ movedata_ }, 891629668467789892UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! インスタントパーティ招待レスポンス.
		public void response_instantparty_invite(uint a_result)
		{
			// Discarding callback; the result code is sent, but any exception reported by Send is
			// ignored.
			response_instantparty_invite(a_result, (b_result, ar, e) => { });
		}
		//! インスタントパーティ招待レスポンス.
		public void response_instantparty_invite(uint a_result, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_result) }, 540203551195666473UL, 210UL, 1UL, (a, e) => f(a_result, a, e));
		}
		//! インスタントパーティ招待レスポンス.
		public void Sendresponse_instantparty_invite(uint a_result)
		{
			// Alias of the one-argument response_instantparty_invite.
			response_instantparty_invite(a_result);
		}
		//! インスタントパーティ招待レスポンス.
		public void Sendresponse_instantparty_invite(uint a_result, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Alias that passes f straight through, so it receives a_result together with the
			// IAsyncResult and exception.
			response_instantparty_invite(a_result, f);
		}
		//! インスタントパーティ招待レスポンス.
		public void Sendresponse_instantparty_invite(object[] a_result, uint a_element_count)
		{
			// Zero-length allocation is allowed when the count is zero; the copy below then moves
			// nothing.
			object[] result_ = new object[a_element_count];
			// Takes a prefix of the caller's already-prepared values and sends it as one array
			// element under the same message constant as the typed overload, with no Box call.
			Array.Copy(a_result, result_, a_element_count);
			// Send.
			Send(new object[]{ result_ }, 540203551195666473UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! チャットIDを紐づける.
		public void chat_joinplayer(chatroomcharacterinformation a_newplayer)
		{
			// Delegates with an ignoring callback, so failures of this send go unobserved.
			chat_joinplayer(a_newplayer, (b_newplayer, ar, e) => { });
		}
		//! チャットIDを紐づける.
		public void chat_joinplayer(chatroomcharacterinformation a_newplayer, Action<chatroomcharacterinformation, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ chatroomcharacterinformationExtensions.Box(BoxerTag<chatroomcharacterinformation>.Tag, a_newplayer) }, 832524488057947327UL, 210UL, 1UL, (a, e) => f(a_newplayer, a, e));
		}
		//! チャットIDを紐づける.
		public void Sendchat_joinplayer(chatroomcharacterinformation a_newplayer)
		{
			// Alias of chat_joinplayer without a callback.
			chat_joinplayer(a_newplayer);
		}
		//! チャットIDを紐づける.
		public void Sendchat_joinplayer(chatroomcharacterinformation a_newplayer, Action<chatroomcharacterinformation, IAsyncResult, System.Exception> f)
		{
			// Alias forwarding f; the callback sees the same chatroomcharacterinformation instance
			// that was boxed.
			chat_joinplayer(a_newplayer, f);
		}
		//! チャットIDを紐づける.
		public void Sendchat_joinplayer(object[] a_newplayer, uint a_element_count)
		{
			// Buffer sized by the count, not by the length of a_newplayer.
			object[] newplayer_ = new object[a_element_count];
			// Array.Copy throws rather than padding when a_newplayer holds fewer than
			// a_element_count elements; the copied elements are sent without being boxed.
			Array.Copy(a_newplayer, newplayer_, a_element_count);
			// Send.
			Send(new object[]{ newplayer_ }, 832524488057947327UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! ゲーム開始のカウントダウンをキャンセルする.
		public void standbyroom_game_start_count_down_cancel(uint a_dummy)
		{
			// The uint argument is boxed and sent as the message's only payload; completion is
			// ignored here.
			standbyroom_game_start_count_down_cancel(a_dummy, (b_dummy, ar, e) => { });
		}
		//! ゲーム開始のカウントダウンをキャンセルする.
		public void standbyroom_game_start_count_down_cancel(uint a_dummy, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_dummy) }, 658281870942214346UL, 210UL, 1UL, (a, e) => f(a_dummy, a, e));
		}
		//! ゲーム開始のカウントダウンをキャンセルする.
		public void Sendstandbyroom_game_start_count_down_cancel(uint a_dummy)
		{
			// Alias of the one-argument cancel overload.
			standbyroom_game_start_count_down_cancel(a_dummy);
		}
		//! ゲーム開始のカウントダウンをキャンセルする.
		public void Sendstandbyroom_game_start_count_down_cancel(uint a_dummy, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Alias passing the caller's callback through unchanged.
			standbyroom_game_start_count_down_cancel(a_dummy, f);
		}
		//! ゲーム開始のカウントダウンをキャンセルする.
		public void Sendstandbyroom_game_start_count_down_cancel(object[] a_dummy, uint a_element_count)
		{
			// Sized by the count so that only the used prefix of the buffer reaches Send.
			object[] dummy_ = new object[a_element_count];
			// Copies references only; the copied objects are sent as given, without a Box call.
			Array.Copy(a_dummy, dummy_, a_element_count);
			// Send.
			Send(new object[]{ dummy_ }, 658281870942214346UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! ゲーム起動要求.
		public void call_game_ai(uint a_stageid, npcinformation[] a_npcmember)
		{
			// The discarding lambda has two value parameters to match the four-parameter Action
			// expected by the callback overload.
			call_game_ai(a_stageid, a_npcmember, (b_stageid, b_npcmember, ar, e) => { });
		}
		//! ゲーム起動要求.
		public void call_game_ai(uint a_stageid, npcinformation[] a_npcmember, Action<uint, npcinformation[], IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_stageid), BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Box(BoxerTag<npcinformation>.Tag, x))(a_npcmember) }, 946881127532812838UL, 210UL, 1UL, (a, e) => f(a_stageid, a_npcmember, a, e));
		}
		//! ゲーム起動要求.
		public void Sendcall_game_ai(uint a_stageid, npcinformation[] a_npcmember)
		{
			// Alias of call_game_ai without a callback.
			call_game_ai(a_stageid, a_npcmember);
		}
		//! ゲーム起動要求.
		public void Sendcall_game_ai(uint a_stageid, npcinformation[] a_npcmember, Action<uint, npcinformation[], IAsyncResult, System.Exception> f)
		{
			// Alias forwarding f, which gets both the stage id and the original npc array.
			call_game_ai(a_stageid, a_npcmember, f);
		}
		//! ゲーム起動要求.
		public void Sendcall_game_ai(object[] a_stageid, object[] a_npcmember, uint a_element_count)
		{
			// One count governs both input buffers, so each of them must hold at least
			// a_element_count elements.
			object[] stageid_ = new object[a_element_count];
			// Copies the stage id prefix, which goes out in its own Send call before the npc
			// buffer is read.
			Array.Copy(a_stageid, stageid_, a_element_count);
			// Send.
			Send(new object[]{ stageid_ }, 946881127532812838UL, 210UL, 1UL, (a, e) => { });
			// Second buffer of the same length as the first; it is copied only after the first
			// Send call has been made.
			object[] npcmember_ = new object[a_element_count];
			// If a_npcmember is shorter than the count, Array.Copy throws here, after the stage id
			// Send call has already been issued.
			Array.Copy(a_npcmember, npcmember_, a_element_count);
			// Send.
			Send(new object[]{ npcmember_ }, 946881127532812838UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! インスタントパーティ作成リクエストレスポンス.
		public void response_instantparty_create(uint a_result)
		{
			// Sends only the result code and ignores the completion callback.
			response_instantparty_create(a_result, (b_result, ar, e) => { });
		}
		//! インスタントパーティ作成リクエストレスポンス.
		public void response_instantparty_create(uint a_result, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_result) }, 560350371280909476UL, 210UL, 1UL, (a, e) => f(a_result, a, e));
		}
		//! インスタントパーティ作成リクエストレスポンス.
		public void Sendresponse_instantparty_create(uint a_result)
		{
			// Alias of the one-argument create response.
			response_instantparty_create(a_result);
		}
		//! インスタントパーティ作成リクエストレスポンス.
		public void Sendresponse_instantparty_create(uint a_result, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Alias that passes the result and callback through unchanged.
			response_instantparty_create(a_result, f);
		}
		//! インスタントパーティ作成リクエストレスポンス.
		public void Sendresponse_instantparty_create(object[] a_result, uint a_element_count)
		{
			// A count of zero yields an empty payload array rather than skipping the send.
			object[] result_ = new object[a_element_count];
			// Prefix copy of caller-supplied values, sent under the create response's own message
			// constant without boxing.
			Array.Copy(a_result, result_, a_element_count);
			// Send.
			Send(new object[]{ result_ }, 560350371280909476UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! プレイヤーの移動を通知する.
		public void charge_move_notify(charge_move_struct[] a_movedata)
		{
			// Same pattern as move_notify, but it carries charge_move_struct elements and uses a
			// different message constant.
			charge_move_notify(a_movedata, (b_movedata, ar, e) => { });
		}
		//! プレイヤーの移動を通知する.
		public void charge_move_notify(charge_move_struct[] a_movedata, Action<charge_move_struct[], IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Extend<charge_move_struct>(x => charge_move_structExtensions.Box(BoxerTag<charge_move_struct>.Tag, x))(a_movedata) }, 335657857660951336UL, 210UL, 1UL, (a, e) => f(a_movedata, a, e));
		}
		//! プレイヤーの移動を通知する.
		public void Sendcharge_move_notify(charge_move_struct[] a_movedata)
		{
			// Alias of charge_move_notify without a callback.
			charge_move_notify(a_movedata);
		}
		//! プレイヤーの移動を通知する.
		public void Sendcharge_move_notify(charge_move_struct[] a_movedata, Action<charge_move_struct[], IAsyncResult, System.Exception> f)
		{
			// Alias forwarding f, which receives the original charge_move_struct array.
			charge_move_notify(a_movedata, f);
		}
		//! プレイヤーの移動を通知する.
		public void Sendcharge_move_notify(object[] a_movedata, uint a_element_count)
		{
			// Sized from the count, independent of the buffer's real length.
			object[] movedata_ = new object[a_element_count];
			// The elements are copied as they are; the typed overload instead boxes each element
			// through charge_move_structExtensions.Box.
			Array.Copy(a_movedata, movedata_, a_element_count);
			// Send.
			Send(new object[]{ movedata_ }, 335657857660951336UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! インスタントパーティ招待拒否.
		public void refusal_instantparty_invite(uint a_dummy)
		{
			// The uint argument is boxed as the sole payload; the callback is a no-op.
			refusal_instantparty_invite(a_dummy, (b_dummy, ar, e) => { });
		}
		//! インスタントパーティ招待拒否.
		public void refusal_instantparty_invite(uint a_dummy, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_dummy) }, 155221258065673568UL, 210UL, 1UL, (a, e) => f(a_dummy, a, e));
		}
		//! インスタントパーティ招待拒否.
		public void Sendrefusal_instantparty_invite(uint a_dummy)
		{
			// Alias of the one-argument refusal overload.
			refusal_instantparty_invite(a_dummy);
		}
		//! インスタントパーティ招待拒否.
		public void Sendrefusal_instantparty_invite(uint a_dummy, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Alias passing the callback through.
			refusal_instantparty_invite(a_dummy, f);
		}
		//! インスタントパーティ招待拒否.
		public void Sendrefusal_instantparty_invite(object[] a_dummy, uint a_element_count)
		{
			// Count-sized copy target; zero gives an empty array.
			object[] dummy_ = new object[a_element_count];
			// Throws if a_dummy is null or shorter than a_element_count; the copied elements are
			// sent without being boxed.
			Array.Copy(a_dummy, dummy_, a_element_count);
			// Send.
			Send(new object[]{ dummy_ }, 155221258065673568UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! クエストカウンター更新通知.
		public void update_quest_counter(uint a_type, uint a_nowcount, uint a_maxcount)
		{
			// The three counters are boxed separately and sent together in a single Send call, in
			// the order type, nowcount, maxcount.
			update_quest_counter(a_type, a_nowcount, a_maxcount, (b_type, b_nowcount, b_maxcount, ar, e) => { });
		}
		//! クエストカウンター更新通知.
		public void update_quest_counter(uint a_type, uint a_nowcount, uint a_maxcount, Action<uint, uint, uint, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_type), BoxerTags.Box(BoxerTag<uint>.Tag, a_nowcount), BoxerTags.Box(BoxerTag<uint>.Tag, a_maxcount) }, 767389254002598124UL, 210UL, 1UL, (a, e) => f(a_type, a_nowcount, a_maxcount, a, e));
		}
		//! クエストカウンター更新通知.
		public void Sendupdate_quest_counter(uint a_type, uint a_nowcount, uint a_maxcount)
		{
			// Alias of the three-argument update without a callback.
			update_quest_counter(a_type, a_nowcount, a_maxcount);
		}
		//! クエストカウンター更新通知.
		public void Sendupdate_quest_counter(uint a_type, uint a_nowcount, uint a_maxcount, Action<uint, uint, uint, IAsyncResult, System.Exception> f)
		{
			// Alias forwarding f, which receives all three original values.
			update_quest_counter(a_type, a_nowcount, a_maxcount, f);
		}
		//! クエストカウンター更新通知.
		public void Sendupdate_quest_counter(object[] a_type, object[] a_nowcount, object[] a_maxcount, uint a_element_count)
		{
			// All three buffers are trimmed with the same count, so each must hold at least
			// a_element_count elements.
			object[] type_ = new object[a_element_count];
			// The type prefix goes out first in its own Send call.
			Array.Copy(a_type, type_, a_element_count);
			// Send.
			Send(new object[]{ type_ }, 767389254002598124UL, 210UL, 1UL, (a, e) => { });
			// The nowcount prefix is copied only after the type Send call has been made.
			object[] nowcount_ = new object[a_element_count];
			// A short nowcount buffer throws here, after the type Send call has already been
			// issued.
			Array.Copy(a_nowcount, nowcount_, a_element_count);
			// Send.
			Send(new object[]{ nowcount_ }, 767389254002598124UL, 210UL, 1UL, (a, e) => { });
			// The maxcount buffer is handled last, giving three Send calls in parameter order.
			object[] maxcount_ = new object[a_element_count];
			// For example, a count of 1 sends three one-element arrays, one per Send call, all
			// under the same message constant.
			Array.Copy(a_maxcount, maxcount_, a_element_count);
			// Send.
			Send(new object[]{ maxcount_ }, 767389254002598124UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! サーバーからの連絡.
		public void call_server_message(string a_message)
		{
			// The string is boxed with BoxerTag<string>.Tag; completion is not observed.
			call_server_message(a_message, (b_message, ar, e) => { });
		}
		//! サーバーからの連絡.
		public void call_server_message(string a_message, Action<string, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<string>.Tag, a_message) }, 380809803173623989UL, 210UL, 1UL, (a, e) => f(a_message, a, e));
		}
		//! サーバーからの連絡.
		public void Sendcall_server_message(string a_message)
		{
			// Alias of call_server_message without a callback.
			call_server_message(a_message);
		}
		//! サーバーからの連絡.
		public void Sendcall_server_message(string a_message, Action<string, IAsyncResult, System.Exception> f)
		{
			// Alias forwarding f, which receives the original message string.
			call_server_message(a_message, f);
		}
		//! サーバーからの連絡.
		public void Sendcall_server_message(object[] a_message, uint a_element_count)
		{
			// Sized by the count, so an empty payload is sent when the count is zero.
			object[] message_ = new object[a_element_count];
			// Copies the string references as they are, with no Box call applied.
			Array.Copy(a_message, message_, a_element_count);
			// Send.
			Send(new object[]{ message_ }, 380809803173623989UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! キックされたプレイヤーの通知（自分がキックされた通知自身も含む）.
		public void kicked_player(uint a_objectid)
		{
			// Boxes the object id and drops the completion callback.
			kicked_player(a_objectid, (b_objectid, ar, e) => { });
		}
		//! キックされたプレイヤーの通知（自分がキックされた通知自身も含む）.
		public void kicked_player(uint a_objectid, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_objectid) }, 489511137879396023UL, 210UL, 1UL, (a, e) => f(a_objectid, a, e));
		}
		//! キックされたプレイヤーの通知（自分がキックされた通知自身も含む）.
		public void Sendkicked_player(uint a_objectid)
		{
			// Alias of kicked_player without a callback.
			kicked_player(a_objectid);
		}
		//! キックされたプレイヤーの通知（自分がキックされた通知自身も含む）.
		public void Sendkicked_player(uint a_objectid, Action<uint, IAsyncResult, System.Exception> f)
		{
			// Alias passing f through with the original object id.
			kicked_player(a_objectid, f);
		}
		//! キックされたプレイヤーの通知（自分がキックされた通知自身も含む）.
		public void Sendkicked_player(object[] a_objectid, uint a_element_count)
		{
			// Count-sized target for the id prefix.
			object[] objectid_ = new object[a_element_count];
			// Throws if a_objectid is shorter than the count; the copied ids are sent without
			// being boxed.
			Array.Copy(a_objectid, objectid_, a_element_count);
			// Send.
			Send(new object[]{ objectid_ }, 489511137879396023UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! 弾を撃ったことを通知する.
		public void popbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position)
		{
			// Boxes four uint ids and the position struct into a single payload, ignoring the
			// completion callback.
			popbullet_notify(a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position, (b_objectid, b_bulletobjid, b_skillid, b_actionid, b_position, ar, e) => { });
		}
		//! 弾を撃ったことを通知する.
		public void popbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position, Action<uint, uint, uint, uint, vector2_xz_direction, IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_objectid), BoxerTags.Box(BoxerTag<uint>.Tag, a_bulletobjid), BoxerTags.Box(BoxerTag<uint>.Tag, a_skillid), BoxerTags.Box(BoxerTag<uint>.Tag, a_actionid), vector2_xz_directionExtensions.Box(BoxerTag<vector2_xz_direction>.Tag, a_position) }, 546447181192822793UL, 210UL, 1UL, (a, e) => f(a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position, a, e));
		}
		//! 弾を撃ったことを通知する.
		public void Sendpopbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position)
		{
			// Alias of popbullet_notify without a callback.
			popbullet_notify(a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position);
		}
		//! 弾を撃ったことを通知する.
		public void Sendpopbullet_notify(uint a_objectid, uint a_bulletobjid, uint a_skillid, uint a_actionid, vector2_xz_direction a_position, Action<uint, uint, uint, uint, vector2_xz_direction, IAsyncResult, System.Exception> f)
		{
			// Alias forwarding f, which receives all five original arguments.
			popbullet_notify(a_objectid, a_bulletobjid, a_skillid, a_actionid, a_position, f);
		}
		//! 弾を撃ったことを通知する.
		public void Sendpopbullet_notify(object[] a_objectid, object[] a_bulletobjid, object[] a_skillid, object[] a_actionid, object[] a_position, uint a_element_count)
		{
			// Five buffers share one count, and each buffer is copied and sent in turn, in
			// parameter order.
			object[] objectid_ = new object[a_element_count];
			// The object id prefix is sent first, on its own.
			Array.Copy(a_objectid, objectid_, a_element_count);
			// Send.
			Send(new object[]{ objectid_ }, 546447181192822793UL, 210UL, 1UL, (a, e) => { });
			// Copied only after the object id Send call has been made.
			object[] bulletobjid_ = new object[a_element_count];
			// The bullet object id prefix becomes the second Send call.
			Array.Copy(a_bulletobjid, bulletobjid_, a_element_count);
			// Send.
			Send(new object[]{ bulletobjid_ }, 546447181192822793UL, 210UL, 1UL, (a, e) => { });
			// The skill id prefix is copied third.
			object[] skillid_ = new object[a_element_count];
			// A short skill id buffer throws here, after two Send calls have already been issued.
			Array.Copy(a_skillid, skillid_, a_element_count);
			// Send.
			Send(new object[]{ skillid_ }, 546447181192822793UL, 210UL, 1UL, (a, e) => { });
			// The action id prefix is copied fourth.
			object[] actionid_ = new object[a_element_count];
			// Sent as the fourth separate Send call under the same message constant.
			Array.Copy(a_actionid, actionid_, a_element_count);
			// Send.
			Send(new object[]{ actionid_ }, 546447181192822793UL, 210UL, 1UL, (a, e) => { });
			// The position buffer is copied last.
			object[] position_ = new object[a_element_count];
			// For example, a count of 3 results in five Send calls, each carrying a three-element
			// array, and none of the elements is boxed.
			Array.Copy(a_position, position_, a_element_count);
			// Send.
			Send(new object[]{ position_ }, 546447181192822793UL, 210UL, 1UL, (a, e) => { });
		}
		#endregion

		#region send.
		//! シェアクエストの待機部屋を初期化する.
		public void sharequest_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, time_range_struct a_share_limit_time, playerinformation[] a_players)
		{
			// Nine fields are forwarded with a callback that has nine value parameters plus the
			// result and exception, all of which are ignored.
			sharequest_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_share_limit_time, a_players, (b_selfobjectid, b_hostobjectid, b_questid, b_room_status, b_slotdetails, b_background, b_startbuttonstatus, b_share_limit_time, b_players, ar, e) => { });
		}
		//! シェアクエストの待機部屋を初期化する.
		public void sharequest_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, time_range_struct a_share_limit_time, playerinformation[] a_players, Action<uint, uint, questid_struct, uint, roomslotdetail_struct[], backgroundparam_struct, uint, time_range_struct, playerinformation[], IAsyncResult, System.Exception> f)
		{
			// Send.
			Send(new object[]{ BoxerTags.Box(BoxerTag<uint>.Tag, a_selfobjectid), BoxerTags.Box(BoxerTag<uint>.Tag, a_hostobjectid), questid_structExtensions.Box(BoxerTag<questid_struct>.Tag, a_questid), BoxerTags.Box(BoxerTag<uint>.Tag, a_room_status), BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x))(a_slotdetails), backgroundparam_structExtensions.Box(BoxerTag<backgroundparam_struct>.Tag, a_background), BoxerTags.Box(BoxerTag<uint>.Tag, a_startbuttonstatus), time_range_structExtensions.Box(BoxerTag<time_range_struct>.Tag, a_share_limit_time), BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))(a_players) }, 1065280530629210837UL, 210UL, 1UL, (a, e) => f(a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_share_limit_time, a_players, a, e));
		}
		//! シェアクエストの待機部屋を初期化する.
		public void Sendsharequest_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, time_range_struct a_share_limit_time, playerinformation[] a_players)
		{
			// Alias of the nine-argument initialize without a callback.
			sharequest_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_share_limit_time, a_players);
		}
		//! シェアクエストの待機部屋を初期化する.
		public void Sendsharequest_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, time_range_struct a_share_limit_time, playerinformation[] a_players, Action<uint, uint, questid_struct, uint, roomslotdetail_struct[], backgroundparam_struct, uint, time_range_struct, playerinformation[], IAsyncResult, System.Exception> f)
		{
			// Alias forwarding f, which receives all nine original arguments together with Send's
			// IAsyncResult and exception.
			sharequest_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_share_limit_time, a_players, f);
		}
		#endregion
	}
}
