using System;
using UnityEngine;
using Griffon;
using Griffon.Lorlavik;
using ProtoBuf;
using System.Linq.Expressions;

namespace Griffon.mission_protocol{
public partial class SenderServer : SenderBase {

/**
	 * @brief			ホーミング設定を飛ばす 自分以外
	 *
	 * @param	a_objectid	…	objectid
	 * @param	a_position	…	次の目的位置
	 */
	public void homing_notify(uint a_objectid, vector2_xz a_position,Action<uint, vector2_xz, IAsyncResult, Exception> f) {
		// Every Send in this class passes 210 and 1 as its third and fourth arguments; only the
		// message id before them differs from one message to the next. The boxed values must stay
		// in this order, because the array position is all that ties each value to its parameter.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<uint>.Tag, a_objectid),
			vector2_xzExtensions.Box( BoxerTag<vector2_xz>.Tag, a_position)
		},118619477443379456UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 // The callback gets back the values this call was given, captured by the closure, so
			 // the caller can match a completion or failure to the message it sent.
			 f(a_objectid, a_position, a, e);
		});
	}

	/**
	 * @brief			ホーミング設定を飛ばす 自分以外
	 *
	 * @param	a_objectid	…	objectid
	 * @param	a_position	…	次の目的位置
	 */
	public void Sendhoming_notify(uint a_objectid, vector2_xz a_position) {
		// This overload has no callback, so the caller learns nothing about when the send finished
		// or whether it failed.
		homing_notify(a_objectid, a_position);
	}
	/**
	 * @brief			ホーミング設定を飛ばす 自分以外
	 *
	 * @param	a_objectid	…	objectid
	 * @param	a_position	…	次の目的位置
	 */
	public void Sendhoming_notify(uint a_objectid, vector2_xz a_position,Action<uint, vector2_xz, IAsyncResult, Exception> f) {
		// This is a pass-through with a Send prefix. Any change to packing belongs in
		// homing_notify, so every entry point keeps the same wire layout.
		homing_notify(a_objectid, a_position,
		 f
		);
	}

	/**
	 * @brief			ホーミング設定を飛ばす 自分以外
	 *
	 * @param	a_objectid	…	objectid
	 * @param	a_position	…	次の目的位置
	 */
	public void Sendhoming_notify(object[] a_objectid,  object[] a_position, uint a_element_count) {
		{
			// This batch form does not build one combined message. Each parameter array goes out
			// as its own Send under the same message id, one after the other in parameter order,
			// and each is wrapped as a single array element. Callbacks are empty, so failures go
			// unreported.
			var arg=new object[a_element_count];
			// Only the first a_element_count entries are copied. A source shorter than that makes
			// Array.Copy throw ArgumentException, and a null source throws ArgumentNullException,
			// so a throw here happens before the second Send. A count of 0 still sends an empty
			// array.
			Array.Copy(a_objectid,arg,a_element_count);
			// The elements are passed through as given, with no BoxerTags boxing, so the caller
			// must supply values already in the form the receiver expects.
			Send( new object[] { arg },118619477443379456UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			// This goes out as a separate message after the object ids. Its position in the
			// sequence is the only thing that tells it apart from the first.
			var arg=new object[a_element_count];
			Array.Copy(a_position,arg,a_element_count);
			Send( new object[] { arg },118619477443379456UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			ステージオブジェクトパラメータ通知
	 *
	 * @param	a_stageid	…	ステージid
	 * @param	a_objects	…	ステージにあるオブジェクト情報
	 */
	public void response_object_param(uint a_stageid, objectinformation[] a_objects) {
		// An empty callback is passed so that every message runs through the one overload that
		// packs and sends it.
		response_object_param(a_stageid, a_objects,delegate(uint b_stageid, objectinformation[] b_objects, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			ステージオブジェクトパラメータ通知
	 *
	 * @param	a_stageid	…	ステージid
	 * @param	a_objects	…	ステージにあるオブジェクト情報
	 */
	public void response_object_param(uint a_stageid, objectinformation[] a_objects,Action<uint, objectinformation[], IAsyncResult, Exception> f) {
		// The message id on this line is shared by every overload of response_object_param, so
		// changing it on one path and not the others splits the same message across two ids.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<uint>.Tag, a_stageid),
			BoxerTags.Extend<objectinformation>( el =>objectinformationExtensions.Box( BoxerTag<objectinformation>.Tag, el ))(a_objects)
		},230226220851098322UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 // The array handed back to the callback is the same reference the caller passed. If
			 // its contents change after the call, the callback sees the changed contents.
			 f(a_stageid, a_objects, a, e);
		});
	}

	/**
	 * @brief			ステージオブジェクトパラメータ通知
	 *
	 * @param	a_stageid	…	ステージid
	 * @param	a_objects	…	ステージにあるオブジェクト情報
	 */
	public void Sendresponse_object_param(uint a_stageid, objectinformation[] a_objects) {
		response_object_param(a_stageid, a_objects);
	}
	/**
	 * @brief			ステージオブジェクトパラメータ通知
	 *
	 * @param	a_stageid	…	ステージid
	 * @param	a_objects	…	ステージにあるオブジェクト情報
	 */
	public void Sendresponse_object_param(uint a_stageid, objectinformation[] a_objects,Action<uint, objectinformation[], IAsyncResult, Exception> f) {
		response_object_param(a_stageid, a_objects,
		 f
		);
	}

	/**
	 * @brief			ステージオブジェクトパラメータ通知
	 *
	 * @param	a_stageid	…	ステージid
	 * @param	a_objects	…	ステージにあるオブジェクト情報
	 */
	public void Sendresponse_object_param(object[] a_stageid,  object[] a_objects, uint a_element_count) {
		{
			// The stage ids and object arrays are sent as two separate messages, each cut to
			// a_element_count entries. Both sources must hold at least that many.
			var arg=new object[a_element_count];
			Array.Copy(a_stageid,arg,a_element_count);
			Send( new object[] { arg },230226220851098322UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_objects,arg,a_element_count);
			Send( new object[] { arg },230226220851098322UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			陣地パラメータ更新通知
	 *
	 * @param	a_param	…	陣地パラメータ
	 */
	public void update_battlepoint(update_battlepoint_struct[] a_param) {
		// An empty callback keeps a single packing path, in the overload that takes the callback.
		update_battlepoint(a_param,delegate(update_battlepoint_struct[] b_param, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			陣地パラメータ更新通知
	 *
	 * @param	a_param	…	陣地パラメータ
	 */
	public void update_battlepoint(update_battlepoint_struct[] a_param,Action<update_battlepoint_struct[], IAsyncResult, Exception> f) {
		Send( new object[] {
			BoxerTags.Extend<update_battlepoint_struct>( el =>update_battlepoint_structExtensions.Box( BoxerTag<update_battlepoint_struct>.Tag, el ))(a_param)
		},384901270719273829UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_param, a, e);
		});
	}

	/**
	 * @brief			陣地パラメータ更新通知
	 *
	 * @param	a_param	…	陣地パラメータ
	 */
	public void Sendupdate_battlepoint(update_battlepoint_struct[] a_param) {
		update_battlepoint(a_param);
	}
	/**
	 * @brief			陣地パラメータ更新通知
	 *
	 * @param	a_param	…	陣地パラメータ
	 */
	public void Sendupdate_battlepoint(update_battlepoint_struct[] a_param,Action<update_battlepoint_struct[], IAsyncResult, Exception> f) {
		update_battlepoint(a_param,
		 f
		);
	}

	/**
	 * @brief			陣地パラメータ更新通知
	 *
	 * @param	a_param	…	陣地パラメータ
	 */
	public void Sendupdate_battlepoint(object[] a_param, uint a_element_count) {
		{
			// The single parameter array is cut to a_element_count entries and sent as one message
			// of unboxed elements.
			var arg=new object[a_element_count];
			Array.Copy(a_param,arg,a_element_count);
			Send( new object[] { arg },384901270719273829UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief 新プレイヤー追加通知
	 *
	 * @param a_newplayer …新プレイヤー情報
	 */
	public void join_newplayer(playerinformation a_newplayer) {
		join_newplayer(a_newplayer,delegate(playerinformation b_newplayer, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief 新プレイヤー追加通知
	 *
	 * @param a_newplayer …新プレイヤー情報
	 */
	public void join_newplayer(playerinformation a_newplayer,Action<playerinformation, IAsyncResult, Exception> f) {
		// The player information goes out as one boxed struct, with no extra fields around it.
		Send( new object[] {
			playerinformationExtensions.Box( BoxerTag<playerinformation>.Tag, a_newplayer)
		},754531499671323539UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_newplayer, a, e);
		});
	}

	/**
	 * @brief 新プレイヤー追加通知
	 *
	 * @param a_newplayer …新プレイヤー情報
	 */
	public void Sendjoin_newplayer(playerinformation a_newplayer) {
		join_newplayer(a_newplayer);
	}
	/**
	 * @brief 新プレイヤー追加通知
	 *
	 * @param a_newplayer …新プレイヤー情報
	 */
	public void Sendjoin_newplayer(playerinformation a_newplayer,Action<playerinformation, IAsyncResult, Exception> f) {
		join_newplayer(a_newplayer,
		 f
		);
	}

	/**
	 * @brief 新プレイヤー追加通知
	 *
	 * @param a_newplayer …新プレイヤー情報
	 */
	public void Sendjoin_newplayer(object[] a_newplayer, uint a_element_count) {
		{
			// Copying needs a_newplayer to hold at least a_element_count entries, or Array.Copy
			// throws before anything is sent.
			var arg=new object[a_element_count];
			Array.Copy(a_newplayer,arg,a_element_count);
			Send( new object[] { arg },754531499671323539UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			プレイヤーの死亡通知
	 *
	 * @param	a_playerobjectid	…	対象プレイヤーのオブジェクトid
	 * @param	a_continuetype	…	メモリの継続状態
	 * @param	a_respawanpram	…	リスポン地点
	 * @param	a_no_penalty_limit	…	ペナルティが発生起こさなくなる時間
	 * @param	a_penalty_limit	…	次回のペナルティ発生タイミングの時間
	 */
	public void dead_playercharacter(uint a_playerobjectid, uint a_continuetype, respawn_param_struct a_respawanpram, ulong a_no_penalty_limit, ulong a_penalty_limit) {
		// An empty callback sends everything through the five-field overload below.
		dead_playercharacter(a_playerobjectid, a_continuetype, a_respawanpram, a_no_penalty_limit, a_penalty_limit,delegate(uint b_playerobjectid, uint b_continuetype, respawn_param_struct b_respawanpram, ulong b_no_penalty_limit, ulong b_penalty_limit, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			プレイヤーの死亡通知
	 *
	 * @param	a_playerobjectid	…	対象プレイヤーのオブジェクトid
	 * @param	a_continuetype	…	メモリの継続状態
	 * @param	a_respawanpram	…	リスポン地点
	 * @param	a_no_penalty_limit	…	ペナルティが発生起こさなくなる時間
	 * @param	a_penalty_limit	…	次回のペナルティ発生タイミングの時間
	 */
	public void dead_playercharacter(uint a_playerobjectid, uint a_continuetype, respawn_param_struct a_respawanpram, ulong a_no_penalty_limit, ulong a_penalty_limit,Action<uint, uint, respawn_param_struct, ulong, ulong, IAsyncResult, Exception> f) {
		// Field order is player object id, continue type, respawn parameters, then the two ulong
		// penalty times. The receiver reads by position, so this order must not change.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<uint>.Tag, a_playerobjectid),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_continuetype),
			respawn_param_structExtensions.Box( BoxerTag<respawn_param_struct>.Tag, a_respawanpram),
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_no_penalty_limit),
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_penalty_limit)
		},1039328850545463166UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 // The respawn struct passed back is the copy captured when the call was made, because
			 // it is a value type.
			 f(a_playerobjectid, a_continuetype, a_respawanpram, a_no_penalty_limit, a_penalty_limit, a, e);
		});
	}

	/**
	 * @brief			プレイヤーの死亡通知
	 *
	 * @param	a_playerobjectid	…	対象プレイヤーのオブジェクトid
	 * @param	a_continuetype	…	メモリの継続状態
	 * @param	a_respawanpram	…	リスポン地点
	 * @param	a_no_penalty_limit	…	ペナルティが発生起こさなくなる時間
	 * @param	a_penalty_limit	…	次回のペナルティ発生タイミングの時間
	 */
	public void Senddead_playercharacter(uint a_playerobjectid, uint a_continuetype, respawn_param_struct a_respawanpram, ulong a_no_penalty_limit, ulong a_penalty_limit) {
		dead_playercharacter(a_playerobjectid, a_continuetype, a_respawanpram, a_no_penalty_limit, a_penalty_limit);
	}
	/**
	 * @brief			プレイヤーの死亡通知
	 *
	 * @param	a_playerobjectid	…	対象プレイヤーのオブジェクトid
	 * @param	a_continuetype	…	メモリの継続状態
	 * @param	a_respawanpram	…	リスポン地点
	 * @param	a_no_penalty_limit	…	ペナルティが発生起こさなくなる時間
	 * @param	a_penalty_limit	…	次回のペナルティ発生タイミングの時間
	 */
	public void Senddead_playercharacter(uint a_playerobjectid, uint a_continuetype, respawn_param_struct a_respawanpram, ulong a_no_penalty_limit, ulong a_penalty_limit,Action<uint, uint, respawn_param_struct, ulong, ulong, IAsyncResult, Exception> f) {
		dead_playercharacter(a_playerobjectid, a_continuetype, a_respawanpram, a_no_penalty_limit, a_penalty_limit,
		 f
		);
	}

	/**
	 * @brief			プレイヤーの死亡通知
	 *
	 * @param	a_playerobjectid	…	対象プレイヤーのオブジェクトid
	 * @param	a_continuetype	…	メモリの継続状態
	 * @param	a_respawanpram	…	リスポン地点
	 * @param	a_no_penalty_limit	…	ペナルティが発生起こさなくなる時間
	 * @param	a_penalty_limit	…	次回のペナルティ発生タイミングの時間
	 */
	public void Senddead_playercharacter(object[] a_playerobjectid,  object[] a_continuetype,  object[] a_respawanpram,  object[] a_no_penalty_limit,  object[] a_penalty_limit,uint a_element_count) {
		{
			// Each of the five fields goes out as its own message under the same id, in the same
			// order as the single-message form. A copy that throws stops the fields that come
			// after it.
			var arg=new object[a_element_count];
			Array.Copy(a_playerobjectid,arg,a_element_count);
			Send( new object[] { arg },1039328850545463166UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_continuetype,arg,a_element_count);
			Send( new object[] { arg },1039328850545463166UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_respawanpram,arg,a_element_count);
			Send( new object[] { arg },1039328850545463166UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_no_penalty_limit,arg,a_element_count);
			Send( new object[] { arg },1039328850545463166UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_penalty_limit,arg,a_element_count);
			Send( new object[] { arg },1039328850545463166UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			ゲーム認証結果通知
	 *
	 * @param	a_resultcode	…	結果コード
	 */
	public void auth_result(uint a_resultcode) {
		// An empty callback makes the result code go out through the same packing as the callback
		// form.
		auth_result(a_resultcode,delegate(uint b_resultcode, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			ゲーム認証結果通知
	 *
	 * @param	a_resultcode	…	結果コード
	 */
	public void auth_result(uint a_resultcode,Action<uint, IAsyncResult, Exception> f) {
		// The result code is the only field. Its meaning is left to the receiver.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<uint>.Tag, a_resultcode)
		},901258963480153745UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_resultcode, a, e);
		});
	}

	/**
	 * @brief			ゲーム認証結果通知
	 *
	 * @param	a_resultcode	…	結果コード
	 */
	public void Sendauth_result(uint a_resultcode) {
		auth_result(a_resultcode);
	}
	/**
	 * @brief			ゲーム認証結果通知
	 *
	 * @param	a_resultcode	…	結果コード
	 */
	public void Sendauth_result(uint a_resultcode,Action<uint, IAsyncResult, Exception> f) {
		auth_result(a_resultcode,
		 f
		);
	}

	/**
	 * @brief			ゲーム認証結果通知
	 *
	 * @param	a_resultcode	…	結果コード
	 */
	public void Sendauth_result(object[] a_resultcode, uint a_element_count) {
		{
			// The result codes are cut to a_element_count entries and sent unboxed in one message.
			var arg=new object[a_element_count];
			Array.Copy(a_resultcode,arg,a_element_count);
			Send( new object[] { arg },901258963480153745UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief standbyroom_round_start 本戦開始余剰残り時間
	 *
	 * @param a_roundstart_time …残り時間（本戦開始時間
	 * @param a_roundend_time …残り時間（本戦終了時間
	 */
	public void standbyroom_round_start(ulong a_roundstart_time, ulong a_roundend_time) {
		// An empty callback is supplied so the two times are packed in one place only.
		standbyroom_round_start(a_roundstart_time, a_roundend_time,delegate(ulong b_roundstart_time, ulong b_roundend_time, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief standbyroom_round_start 本戦開始余剰残り時間
	 *
	 * @param a_roundstart_time …残り時間（本戦開始時間
	 * @param a_roundend_time …残り時間（本戦終了時間
	 */
	public void standbyroom_round_start(ulong a_roundstart_time, ulong a_roundend_time,Action<ulong, ulong, IAsyncResult, Exception> f) {
		// The round start time comes first and the round end time second, both as ulong. Swapping
		// them would not be caught at compile time, because both have the same type.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_roundstart_time),
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_roundend_time)
		},1010101325651695147UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_roundstart_time, a_roundend_time, a, e);
		});
	}

	/**
	 * @brief standbyroom_round_start 本戦開始余剰残り時間
	 *
	 * @param a_roundstart_time …残り時間（本戦開始時間
	 * @param a_roundend_time …残り時間（本戦終了時間
	 */
	public void Sendstandbyroom_round_start(ulong a_roundstart_time, ulong a_roundend_time) {
		standbyroom_round_start(a_roundstart_time, a_roundend_time);
	}
	/**
	 * @brief standbyroom_round_start 本戦開始余剰残り時間
	 *
	 * @param a_roundstart_time …残り時間（本戦開始時間
	 * @param a_roundend_time …残り時間（本戦終了時間
	 */
	public void Sendstandbyroom_round_start(ulong a_roundstart_time, ulong a_roundend_time,Action<ulong, ulong, IAsyncResult, Exception> f) {
		standbyroom_round_start(a_roundstart_time, a_roundend_time,
		 f
		);
	}

	/**
	 * @brief standbyroom_round_start 本戦開始余剰残り時間
	 *
	 * @param a_roundstart_time …残り時間（本戦開始時間
	 * @param a_roundend_time …残り時間（本戦終了時間
	 */
	public void Sendstandbyroom_round_start(object[] a_roundstart_time,  object[] a_roundend_time, uint a_element_count) {
		{
			// The start times and end times go out as two separate messages under the same id,
			// start first.
			var arg=new object[a_element_count];
			Array.Copy(a_roundstart_time,arg,a_element_count);
			Send( new object[] { arg },1010101325651695147UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_roundend_time,arg,a_element_count);
			Send( new object[] { arg },1010101325651695147UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			時間帯幅通知
	 *
	 * @param	a_cl_time	…	クライント送信時間
	 * @param	a_sv_time	…	サーバー送信時間
	 */
	public void pong_down(ulong a_cl_time, ulong a_sv_time) {
		// An empty callback keeps the packing in the overload below.
		pong_down(a_cl_time, a_sv_time,delegate(ulong b_cl_time, ulong b_sv_time, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			時間帯幅通知
	 *
	 * @param	a_cl_time	…	クライント送信時間
	 * @param	a_sv_time	…	サーバー送信時間
	 */
	public void pong_down(ulong a_cl_time, ulong a_sv_time,Action<ulong, ulong, IAsyncResult, Exception> f) {
		// The client time is sent back as received, next to the server time. This lets the client
		// compare the two against its own clock, so neither value should be altered here.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_cl_time),
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_sv_time)
		},665192645630212195UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_cl_time, a_sv_time, a, e);
		});
	}

	/**
	 * @brief			時間帯幅通知
	 *
	 * @param	a_cl_time	…	クライント送信時間
	 * @param	a_sv_time	…	サーバー送信時間
	 */
	public void Sendpong_down(ulong a_cl_time, ulong a_sv_time) {
		pong_down(a_cl_time, a_sv_time);
	}
	/**
	 * @brief			時間帯幅通知
	 *
	 * @param	a_cl_time	…	クライント送信時間
	 * @param	a_sv_time	…	サーバー送信時間
	 */
	public void Sendpong_down(ulong a_cl_time, ulong a_sv_time,Action<ulong, ulong, IAsyncResult, Exception> f) {
		pong_down(a_cl_time, a_sv_time,
		 f
		);
	}

	/**
	 * @brief			時間帯幅通知
	 *
	 * @param	a_cl_time	…	クライント送信時間
	 * @param	a_sv_time	…	サーバー送信時間
	 */
	public void Sendpong_down(object[] a_cl_time,  object[] a_sv_time, uint a_element_count) {
		{
			// Client times and server times are sent separately, each cut to a_element_count
			// entries.
			var arg=new object[a_element_count];
			Array.Copy(a_cl_time,arg,a_element_count);
			Send( new object[] { arg },665192645630212195UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_sv_time,arg,a_element_count);
			Send( new object[] { arg },665192645630212195UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			アクション通知
	 *
	 * @param	a_attacker_object_id	…	実施者
	 * @param	a_skillid	…	スキルID
	 * @param	a_skillactionid	…	スキルID
	 * @param	a_position	…	アクション地点
	 * @param	a_abnormal_status_flag	…	異常バビット
	 * @param	a_conditions	…	付与条件
	 */
	public void action_notify(uint a_attacker_object_id, uint a_skillid, uint a_skillactionid, vector2_xz_direction a_position, uint a_abnormal_status_flag, battle_condition_struct[] a_conditions) {
		// An empty callback sends all six fields through the single packing overload.
		action_notify(a_attacker_object_id, a_skillid, a_skillactionid, a_position, a_abnormal_status_flag, a_conditions,delegate(uint b_attacker_object_id, uint b_skillid, uint b_skillactionid, vector2_xz_direction b_position, uint b_abnormal_status_flag, battle_condition_struct[] b_conditions, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			アクション通知
	 *
	 * @param	a_attacker_object_id	…	実施者
	 * @param	a_skillid	…	スキルID
	 * @param	a_skillactionid	…	スキルID
	 * @param	a_position	…	アクション地点
	 * @param	a_abnormal_status_flag	…	異常バビット
	 * @param	a_conditions	…	付与条件
	 */
	public void action_notify(uint a_attacker_object_id, uint a_skillid, uint a_skillactionid, vector2_xz_direction a_position, uint a_abnormal_status_flag, battle_condition_struct[] a_conditions,Action<uint, uint, uint, vector2_xz_direction, uint, battle_condition_struct[], IAsyncResult, Exception> f) {
		// The three uint fields come first, then the direction struct, the flag word and the
		// condition array. This order is the wire layout.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<uint>.Tag, a_attacker_object_id),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_skillid),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_skillactionid),
			vector2_xz_directionExtensions.Box( BoxerTag<vector2_xz_direction>.Tag, a_position),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_abnormal_status_flag),
			BoxerTags.Extend<battle_condition_struct>( el =>battle_condition_structExtensions.Box( BoxerTag<battle_condition_struct>.Tag, el ))(a_conditions)
		},834145024683990834UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_attacker_object_id, a_skillid, a_skillactionid, a_position, a_abnormal_status_flag, a_conditions, a, e);
		});
	}

	/**
	 * @brief			アクション通知
	 *
	 * @param	a_attacker_object_id	…	実施者
	 * @param	a_skillid	…	スキルID
	 * @param	a_skillactionid	…	スキルID
	 * @param	a_position	…	アクション地点
	 * @param	a_abnormal_status_flag	…	異常バビット
	 * @param	a_conditions	…	付与条件
	 */
	public void Sendaction_notify(uint a_attacker_object_id, uint a_skillid, uint a_skillactionid, vector2_xz_direction a_position, uint a_abnormal_status_flag, battle_condition_struct[] a_conditions) {
		action_notify(a_attacker_object_id, a_skillid, a_skillactionid, a_position, a_abnormal_status_flag, a_conditions);
	}
	/**
	 * @brief			アクション通知
	 *
	 * @param	a_attacker_object_id	…	実施者
	 * @param	a_skillid	…	スキルID
	 * @param	a_skillactionid	…	スキルID
	 * @param	a_position	…	アクション地点
	 * @param	a_abnormal_status_flag	…	異常バビット
	 * @param	a_conditions	…	付与条件
	 */
	public void Sendaction_notify(uint a_attacker_object_id, uint a_skillid, uint a_skillactionid, vector2_xz_direction a_position, uint a_abnormal_status_flag, battle_condition_struct[] a_conditions,Action<uint, uint, uint, vector2_xz_direction, uint, battle_condition_struct[], IAsyncResult, Exception> f) {
		action_notify(a_attacker_object_id, a_skillid, a_skillactionid, a_position, a_abnormal_status_flag, a_conditions,
		 f
		);
	}

	/**
	 * @brief			アクション通知
	 *
	 * @param	a_attacker_object_id	…	実施者
	 * @param	a_skillid	…	スキルID
	 * @param	a_skillactionid	…	スキルID
	 * @param	a_position	…	アクション地点
	 * @param	a_abnormal_status_flag	…	異常バビット
	 * @param	a_conditions	…	付与条件
	 */
	public void Sendaction_notify(object[] a_attacker_object_id,  object[] a_skillid,  object[] a_skillactionid,  object[] a_position,  object[] a_abnormal_status_flag,  object[] a_conditions,uint a_element_count) {
		{
			// Six separate messages go out, one per field, in the same order as the single-message
			// form.
			var arg=new object[a_element_count];
			Array.Copy(a_attacker_object_id,arg,a_element_count);
			Send( new object[] { arg },834145024683990834UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_skillid,arg,a_element_count);
			Send( new object[] { arg },834145024683990834UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_skillactionid,arg,a_element_count);
			Send( new object[] { arg },834145024683990834UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_position,arg,a_element_count);
			Send( new object[] { arg },834145024683990834UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_abnormal_status_flag,arg,a_element_count);
			Send( new object[] { arg },834145024683990834UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_conditions,arg,a_element_count);
			Send( new object[] { arg },834145024683990834UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			ゲーム認証パラメータ要求
	 *
	 * @param	a_version_major	…	バージョン番号（メジャーバージョン
	 * @param	a_version_minor	…	バージョン番号（マイナーバージョン
	 * @param	a_serverid	…	サーバーid
	 */
	public void request_auth_param(ulong a_version_major, ulong a_version_minor, uint a_serverid) {
		// An empty callback keeps version and server id packing in one place.
		request_auth_param(a_version_major, a_version_minor, a_serverid,delegate(ulong b_version_major, ulong b_version_minor, uint b_serverid, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			ゲーム認証パラメータ要求
	 *
	 * @param	a_version_major	…	バージョン番号（メジャーバージョン
	 * @param	a_version_minor	…	バージョン番号（マイナーバージョン
	 * @param	a_serverid	…	サーバーid
	 */
	public void request_auth_param(ulong a_version_major, ulong a_version_minor, uint a_serverid,Action<ulong, ulong, uint, IAsyncResult, Exception> f) {
		// The major and minor versions are sent as ulong and the server id as uint. Changing a
		// width changes the wire type the receiver decodes.
		Send( new object[] {
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_version_major),
			BoxerTags.Box(BoxerTag<ulong>.Tag, a_version_minor),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_serverid)
		},1055027294839051409UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_version_major, a_version_minor, a_serverid, a, e);
		});
	}

	/**
	 * @brief			ゲーム認証パラメータ要求
	 *
	 * @param	a_version_major	…	バージョン番号（メジャーバージョン
	 * @param	a_version_minor	…	バージョン番号（マイナーバージョン
	 * @param	a_serverid	…	サーバーid
	 */
	public void Sendrequest_auth_param(ulong a_version_major, ulong a_version_minor, uint a_serverid) {
		request_auth_param(a_version_major, a_version_minor, a_serverid);
	}
	/**
	 * @brief			ゲーム認証パラメータ要求
	 *
	 * @param	a_version_major	…	バージョン番号（メジャーバージョン
	 * @param	a_version_minor	…	バージョン番号（マイナーバージョン
	 * @param	a_serverid	…	サーバーid
	 */
	public void Sendrequest_auth_param(ulong a_version_major, ulong a_version_minor, uint a_serverid,Action<ulong, ulong, uint, IAsyncResult, Exception> f) {
		request_auth_param(a_version_major, a_version_minor, a_serverid,
		 f
		);
	}

	/**
	 * @brief			ゲーム認証パラメータ要求
	 *
	 * @param	a_version_major	…	バージョン番号（メジャーバージョン
	 * @param	a_version_minor	…	バージョン番号（マイナーバージョン
	 * @param	a_serverid	…	サーバーid
	 */
	public void Sendrequest_auth_param(object[] a_version_major,  object[] a_version_minor,  object[] a_serverid, uint a_element_count) {
		{
			// The three fields are sent as three separate messages, each cut to a_element_count
			// entries.
			var arg=new object[a_element_count];
			Array.Copy(a_version_major,arg,a_element_count);
			Send( new object[] { arg },1055027294839051409UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_version_minor,arg,a_element_count);
			Send( new object[] { arg },1055027294839051409UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
		{
			var arg=new object[a_element_count];
			Array.Copy(a_serverid,arg,a_element_count);
			Send( new object[] { arg },1055027294839051409UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			});
		}
	}

	/**
	 * @brief			コンディション設定
	 *
	 * @param	a_potionid	…	ポーションのid
	 * @param	a_objectid	…	コンディション受けるオブジェクト
	 * @param	a_conditionid	…	コンディションid
	 * @param	a_targetstatus	…	対象になるステータス
	 * @param	a_statusup	…	増加値
	 * @param	a_conditions	…	付与条件
	 */
	public void add_potion_condition(uint a_potionid, uint a_objectid, uint a_conditionid, uint a_targetstatus, int a_statusup, battle_condition_struct[] a_conditions) {
		// An empty callback sends the potion fields through the packing overload.
		add_potion_condition(a_potionid, a_objectid, a_conditionid, a_targetstatus, a_statusup, a_conditions,delegate(uint b_potionid, uint b_objectid, uint b_conditionid, uint b_targetstatus, int b_statusup, battle_condition_struct[] b_conditions, IAsyncResult ar, Exception e) {});
	}

	/**
	 * @brief			コンディション設定
	 *
	 * @param	a_potionid	…	ポーションのid
	 * @param	a_objectid	…	コンディション受けるオブジェクト
	 * @param	a_conditionid	…	コンディションid
	 * @param	a_targetstatus	…	対象になるステータス
	 * @param	a_statusup	…	増加値
	 * @param	a_conditions	…	付与条件
	 */
	public void add_potion_condition(uint a_potionid, uint a_objectid, uint a_conditionid, uint a_targetstatus, int a_statusup, battle_condition_struct[] a_conditions,Action<uint, uint, uint, uint, int, battle_condition_struct[], IAsyncResult, Exception> f) {
		Send( new object[] {
			BoxerTags.Box(BoxerTag<uint>.Tag, a_potionid),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_objectid),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_conditionid),
			BoxerTags.Box(BoxerTag<uint>.Tag, a_targetstatus),
			BoxerTags.Box(BoxerTag<int>.Tag, a_statusup),
			BoxerTags.Extend<battle_condition_struct>( el =>battle_condition_structExtensions.Box( BoxerTag<battle_condition_struct>.Tag, el ))(a_conditions)
		},27287774233801149UL, 210UL, 1UL, delegate(IAsyncResult a, Exception e) {
			 f(a_potionid, a_objectid, a_conditionid, a_targetstatus, a_statusup, a_conditions, a, e);
		});
	}

	/**
	 * @brief			コンディション設定
	 *
	 * @param	a_potionid	…	ポーションのid
	 * @param	a_objectid	…	コンディション受けるオブジェクト
	 * @param	a_conditionid	…	コンディションid
	 * @param	a_targetstatus	…	対象になるステータス
	 * @param	a_statusup	…	増加値
	 * @param	a_conditions	…	付与条件
	 */
	public void Sendadd_potion_condition(uint a_potionid, uint a_objectid, uint a_conditionid, uint a_targetstatus, int a_statusup, battle_condition_struct[] a_conditions) {
		// This overload is a pass-through with no callback, so the caller gets no completion or
		// error report.
		add_potion_condition(a_potionid, a_objectid, a_conditionid, a_targetstatus, a_statusup, a_conditions);
	}

}
}
