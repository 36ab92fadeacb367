/*
 * Packs the arguments of a set of protocol calls and hands them to the inherited Send, together
 * with a fixed 64-bit identifier for each call and the constant values 210 and 1. The typed forms
 * box each argument into one parameter array and send it once. Scalars and strings go through
 * BoxerTags.Box; structured types go through their own Extensions.Box, applied per element via
 * BoxerTags.Extend for arrays. Overloads without a callback pass a no-op lambda, and the
 * Send-prefixed overloads only forward. The batch forms take one object[] per field plus an
 * element count and issue one Send per field, in parameter order, ignoring completion. No state is
 * kept between calls.
 */
namespace Griffon.mission_protocol {
	using System;
	using UnityEngine;

	using Griffon.Lorlavik;

	public partial class SenderServer : SenderBase {
		/// <summary>
		/// Forwards the five values and the callback unchanged to standbyroom_game_start. The
		/// callback's parameters mirror the inputs, followed by the IAsyncResult and Exception
		/// reported for the send.
		/// </summary>
		public void Sendstandbyroom_game_start(ulong a_queststart_time, ulong a_questend_time, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime, Action<ulong, ulong, string, ulong, ulong, IAsyncResult, Exception> f) {
			standbyroom_game_start(a_queststart_time, a_questend_time, a_eventtscriptname, a_eventstarttime, a_eventendtime, f);
		}
		/// <summary>
		/// Batch form: a_element_count is how many leading entries of each array are sent. Every
		/// array must hold at least that many entries or Array.Copy throws ArgumentException, and a
		/// null array throws ArgumentNullException. Five fields produce five separate Send calls on
		/// the same identifier. Each payload is an object[] holding one object[count], so a count
		/// of 2 yields five messages, each carrying a two-element inner array.
		/// </summary>
		public void Sendstandbyroom_game_start(object[] a_queststart_time, object[] a_questend_time, object[] a_eventtscriptname, object[] a_eventstarttime, object[] a_eventendtime, uint a_element_count) {
			// The copy is shallow: the caller's array can be reused after this returns, but the
			// element objects themselves are shared, not duplicated.
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_queststart_time, a_1_1, a_element_count);
			// Wrapping the copy as the only parameter makes Send see one array-valued argument
			// instead of count separate arguments.
			var a_1 = new object[] {a_1_1};
			// The empty callback discards both the async result and any exception, so the caller
			// learns nothing about whether this send succeeded.
			Send(a_1, (ulong)691965503780230824, 210, 1, (a, e) => {});
			// Fields go out one message at a time; if a later Array.Copy throws, the messages for
			// the earlier fields have already been handed to Send.
			var a_2_1 = new object[a_element_count];
			Array.Copy(a_questend_time, a_2_1, a_element_count);
			var a_2 = new object[] {a_2_1};
			Send(a_2, (ulong)691965503780230824, 210, 1, (a, e) => {});
			var a_3_1 = new object[a_element_count];
			Array.Copy(a_eventtscriptname, a_3_1, a_element_count);
			var a_3 = new object[] {a_3_1};
			Send(a_3, (ulong)691965503780230824, 210, 1, (a, e) => {});
			var a_4_1 = new object[a_element_count];
			Array.Copy(a_eventstarttime, a_4_1, a_element_count);
			var a_4 = new object[] {a_4_1};
			Send(a_4, (ulong)691965503780230824, 210, 1, (a, e) => {});
			var a_5_1 = new object[a_element_count];
			Array.Copy(a_eventendtime, a_5_1, a_element_count);
			var a_5 = new object[] {a_5_1};
			Send(a_5, (ulong)691965503780230824, 210, 1, (a, e) => {});
		}

		/// <summary>
		/// Fire-and-forget variant that supplies a callback ignoring the echoed value, async result
		/// and exception.
		/// </summary>
		public void response_instantparty_exit(uint a_result) {
			response_instantparty_exit(a_result, (b_result, ar, e) => {});
		}
		public void response_instantparty_exit(uint a_result, Action<uint, IAsyncResult, Exception> f) {
			// The uint is boxed with its type tag; the resulting one-element array is the whole
			// parameter list for this identifier.
			var __params = new object[] {BoxerTags.Box(BoxerTag<uint>.Tag, a_result)};
			// The wrapper echoes the original a_result back to f beside the IAsyncResult and
			// Exception from Send, so f does not need to capture it.
			Send(__params, (ulong)593158530935457418, 210, 1, (a, e) => { f(a_result, a, e); });
		}
		public void Sendresponse_instantparty_exit(uint a_result) {
			response_instantparty_exit(a_result);
		}
		public void Sendresponse_instantparty_exit(uint a_result, Action<uint, IAsyncResult, Exception> f) {
			response_instantparty_exit(a_result, f);
		}
		/// <summary>
		/// Single-field batch: exactly one Send is made, carrying the first a_element_count entries
		/// as-is, with no BoxerTags boxing, unlike the typed overload.
		/// </summary>
		public void Sendresponse_instantparty_exit(object[] a_result, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_result, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)593158530935457418, 210, 1, (a, e) => {});
		}
		public void damage_notify(uint a_damage_object_id, uint a_damage) {
			damage_notify(a_damage_object_id, a_damage, (b_damage_object_id, b_damage, ar, e) => {});
		}
		public void damage_notify(uint a_damage_object_id, uint a_damage, Action<uint, uint, IAsyncResult, Exception> f) {
			// The two values are placed in __params in declaration order, object id first, then
			// damage. Swapping them changes which value occupies each position in the message.
			var __params = new object[] {BoxerTags.Box(BoxerTag<uint>.Tag, a_damage_object_id), BoxerTags.Box(BoxerTag<uint>.Tag, a_damage)};
			// The callback receives the original unboxed uint values, not the boxed entries in
			// __params.
			Send(__params, (ulong)225476756046948608, 210, 1, (a, e) => { f(a_damage_object_id, a_damage, a, e); });
		}
		public void Senddamage_notify(uint a_damage_object_id, uint a_damage) {
			damage_notify(a_damage_object_id, a_damage);
		}
		public void Senddamage_notify(uint a_damage_object_id, uint a_damage, Action<uint, uint, IAsyncResult, Exception> f) {
			damage_notify(a_damage_object_id, a_damage, f);
		}
		/// <summary>
		/// With a_element_count 3, two messages are sent: one holding three object ids, then one
		/// holding three damage values. Nothing ties the two messages together beyond sharing an
		/// identifier and being sent in this order.
		/// </summary>
		public void Senddamage_notify(object[] a_damage_object_id, object[] a_damage, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_damage_object_id, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)225476756046948608, 210, 1, (a, e) => {});
			var a_2_1 = new object[a_element_count];
			Array.Copy(a_damage, a_2_1, a_element_count);
			var a_2 = new object[] {a_2_1};
			Send(a_2, (ulong)225476756046948608, 210, 1, (a, e) => {});
		}
		public void call_game_mercenary_ai(playerinformation a_mercenaries) {
			call_game_mercenary_ai(a_mercenaries, (b_mercenaries, ar, e) => {});
		}
		public void call_game_mercenary_ai(playerinformation a_mercenaries, Action<playerinformation, IAsyncResult, Exception> f) {
			// playerinformation is boxed by playerinformationExtensions.Box with its own tag,
			// rather than by the generic BoxerTags.Box used for scalars.
			var __params = new object[] {playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, a_mercenaries)};
			// f gets back the same playerinformation reference the caller passed in.
			Send(__params, (ulong)951344388872772757, 210, 1, (a, e) => { f(a_mercenaries, a, e); });
		}
		public void Sendcall_game_mercenary_ai(playerinformation a_mercenaries) {
			call_game_mercenary_ai(a_mercenaries);
		}
		public void Sendcall_game_mercenary_ai(playerinformation a_mercenaries, Action<playerinformation, IAsyncResult, Exception> f) {
			call_game_mercenary_ai(a_mercenaries, f);
		}
		/// <summary>
		/// The entries are sent exactly as supplied; callers are responsible for whatever form they
		/// must take, since no playerinformation boxing happens here.
		/// </summary>
		public void Sendcall_game_mercenary_ai(object[] a_mercenaries, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_mercenaries, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)951344388872772757, 210, 1, (a, e) => {});
		}
		public void response_connection_change(uint a_ipaddress, uint a_port, string a_token) {
			response_connection_change(a_ipaddress, a_port, a_token, (b_ipaddress, b_port, b_token, ar, e) => {});
		}
		public void response_connection_change(uint a_ipaddress, uint a_port, string a_token, Action<uint, uint, string, IAsyncResult, Exception> f) {
			// Both numeric values use the uint tag and the token uses the string tag, giving a
			// three-entry parameter list in declaration order.
			var __params = new object[] {BoxerTags.Box(BoxerTag<uint>.Tag, a_ipaddress), BoxerTags.Box(BoxerTag<uint>.Tag, a_port), BoxerTags.Box(BoxerTag<string>.Tag, a_token)};
			Send(__params, (ulong)565540597732512857, 210, 1, (a, e) => { f(a_ipaddress, a_port, a_token, a, e); });
		}
		public void Sendresponse_connection_change(uint a_ipaddress, uint a_port, string a_token) {
			response_connection_change(a_ipaddress, a_port, a_token);
		}
		public void Sendresponse_connection_change(uint a_ipaddress, uint a_port, string a_token, Action<uint, uint, string, IAsyncResult, Exception> f) {
			response_connection_change(a_ipaddress, a_port, a_token, f);
		}
		/// <summary>
		/// Three fields produce three Send calls; each source array must have at least
		/// a_element_count entries.
		/// </summary>
		public void Sendresponse_connection_change(object[] a_ipaddress, object[] a_port, object[] a_token, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_ipaddress, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)565540597732512857, 210, 1, (a, e) => {});
			var a_2_1 = new object[a_element_count];
			Array.Copy(a_port, a_2_1, a_element_count);
			var a_2 = new object[] {a_2_1};
			Send(a_2, (ulong)565540597732512857, 210, 1, (a, e) => {});
			var a_3_1 = new object[a_element_count];
			Array.Copy(a_token, a_3_1, a_element_count);
			var a_3 = new object[] {a_3_1};
			Send(a_3, (ulong)565540597732512857, 210, 1, (a, e) => {});
		}
		public void eventrect_status_change(eventlocation[] a_eventloc) {
			eventrect_status_change(a_eventloc, (b_eventloc, ar, e) => {});
		}
		public void eventrect_status_change(eventlocation[] a_eventloc, Action<eventlocation[], IAsyncResult, Exception> f) {
			// Extend wraps the per-element eventlocation boxer so it can be invoked on the whole
			// array. The result takes a single slot in __params.
			var __params = new object[] {BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Box(BoxerTag<eventlocation>.Tag, x)).Invoke(a_eventloc)};
			// f receives the caller's original array reference, so any changes made to it after
			// this call are visible when the callback runs.
			Send(__params, (ulong)1108788788407822586, 210, 1, (a, e) => { f(a_eventloc, a, e); });
		}
		public void Sendeventrect_status_change(eventlocation[] a_eventloc) {
			eventrect_status_change(a_eventloc);
		}
		public void Sendeventrect_status_change(eventlocation[] a_eventloc, Action<eventlocation[], IAsyncResult, Exception> f) {
			eventrect_status_change(a_eventloc, f);
		}
		/// <summary>
		/// One Send carrying the first a_element_count entries; a count of 0 sends an empty inner
		/// array instead of skipping the send.
		/// </summary>
		public void Sendeventrect_status_change(object[] a_eventloc, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_eventloc, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)1108788788407822586, 210, 1, (a, e) => {});
		}
		public void suggestion_surrender_result(uint a_result) {
			suggestion_surrender_result(a_result, (b_result, ar, e) => {});
		}
		public void suggestion_surrender_result(uint a_result, Action<uint, IAsyncResult, Exception> f) {
			// Boxed with the uint tag into a one-element parameter list, following the same
			// pattern as response_instantparty_exit but under a different identifier.
			var __params = new object[] {BoxerTags.Box(BoxerTag<uint>.Tag, a_result)};
			Send(__params, (ulong)921671465720980115, 210, 1, (a, e) => { f(a_result, a, e); });
		}
		public void Sendsuggestion_surrender_result(uint a_result) {
			suggestion_surrender_result(a_result);
		}
		public void Sendsuggestion_surrender_result(uint a_result, Action<uint, IAsyncResult, Exception> f) {
			suggestion_surrender_result(a_result, f);
		}
		/// <summary>
		/// Copies a_element_count leading entries unchanged into a fresh array and sends them as
		/// one array-valued parameter, discarding completion.
		/// </summary>
		public void Sendsuggestion_surrender_result(object[] a_result, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_result, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)921671465720980115, 210, 1, (a, e) => {});
		}
		public void call_talk_chat(uint a_playerobjectid, string a_message) {
			call_talk_chat(a_playerobjectid, a_message, (b_playerobjectid, b_message, ar, e) => {});
		}
		public void call_talk_chat(uint a_playerobjectid, string a_message, Action<uint, string, IAsyncResult, Exception> f) {
			// The object id and message string are boxed with their respective tags, in
			// declaration order.
			var __params = new object[] {BoxerTags.Box(BoxerTag<uint>.Tag, a_playerobjectid), BoxerTags.Box(BoxerTag<string>.Tag, a_message)};
			Send(__params, (ulong)275815572642293403, 210, 1, (a, e) => { f(a_playerobjectid, a_message, a, e); });
		}
		public void Sendcall_talk_chat(uint a_playerobjectid, string a_message) {
			call_talk_chat(a_playerobjectid, a_message);
		}
		public void Sendcall_talk_chat(uint a_playerobjectid, string a_message, Action<uint, string, IAsyncResult, Exception> f) {
			call_talk_chat(a_playerobjectid, a_message, f);
		}
		/// <summary>
		/// Two messages are sent: ids first, then messages. A single Array.Copy failure aborts the
		/// method after any earlier Send has already run.
		/// </summary>
		public void Sendcall_talk_chat(object[] a_playerobjectid, object[] a_message, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_playerobjectid, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)275815572642293403, 210, 1, (a, e) => {});
			var a_2_1 = new object[a_element_count];
			Array.Copy(a_message, a_2_1, a_element_count);
			var a_2 = new object[] {a_2_1};
			Send(a_2, (ulong)275815572642293403, 210, 1, (a, e) => {});
		}
		/// <summary>
		/// Passes all nine arguments through with a callback that ignores everything it is given.
		/// </summary>
		public void join_action_game_start(ulong a_invitetime, ulong a_queststart_time, ulong a_questend_time, uint a_targetstageid, playerinformation[] a_equivalence_stage_partymembers, playerinformation[] a_different_stage_partymembers, npcinformation[] a_npcmember, objectinformation[] a_objects, eventlocation[] a_eventloc) {
			join_action_game_start(a_invitetime, a_queststart_time, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_different_stage_partymembers, a_npcmember, a_objects, a_eventloc, (b_invitetime, b_queststart_time, b_questend_time, b_targetstageid, b_equivalence_stage_partymembers, b_different_stage_partymembers, b_npcmember, b_objects, b_eventloc, ar, e) => {});
		}
		public void join_action_game_start(ulong a_invitetime, ulong a_queststart_time, ulong a_questend_time, uint a_targetstageid, playerinformation[] a_equivalence_stage_partymembers, playerinformation[] a_different_stage_partymembers, npcinformation[] a_npcmember, objectinformation[] a_objects, eventlocation[] a_eventloc, Action<ulong, ulong, ulong, uint, playerinformation[], playerinformation[], npcinformation[], objectinformation[], eventlocation[], IAsyncResult, Exception> f) {
			// Nine parameters in a fixed order: the three ulong times, the uint stage id, then
			// five arrays. Each array is boxed per element by its own type's Extensions.Box
			// through Extend.
			var __params = new object[] {BoxerTags.Box(BoxerTag<ulong>.Tag, a_invitetime), BoxerTags.Box(BoxerTag<ulong>.Tag, a_queststart_time), BoxerTags.Box(BoxerTag<ulong>.Tag, a_questend_time), BoxerTags.Box(BoxerTag<uint>.Tag, a_targetstageid), BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x)).Invoke(a_equivalence_stage_partymembers), BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x)).Invoke(a_different_stage_partymembers), BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Box(BoxerTag<npcinformation>.Tag, x)).Invoke(a_npcmember), BoxerTags.Extend<objectinformation>(x => objectinformationExtensions.Box(BoxerTag<objectinformation>.Tag, x)).Invoke(a_objects), BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Box(BoxerTag<eventlocation>.Tag, x)).Invoke(a_eventloc)};
			// Every original argument, including the array references, is handed back to f after
			// Send reports completion or failure.
			Send(__params, (ulong)783688836926225678, 210, 1, (a, e) => { f(a_invitetime, a_queststart_time, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_different_stage_partymembers, a_npcmember, a_objects, a_eventloc, a, e); });
		}
		/// <summary>
		/// Forwards to join_action_game_start without a callback, which supplies the no-op one.
		/// </summary>
		public void Sendjoin_action_game_start(ulong a_invitetime, ulong a_queststart_time, ulong a_questend_time, uint a_targetstageid, playerinformation[] a_equivalence_stage_partymembers, playerinformation[] a_different_stage_partymembers, npcinformation[] a_npcmember, objectinformation[] a_objects, eventlocation[] a_eventloc) {
			join_action_game_start(a_invitetime, a_queststart_time, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_different_stage_partymembers, a_npcmember, a_objects, a_eventloc);
		}
		public void Sendjoin_action_game_start(ulong a_invitetime, ulong a_queststart_time, ulong a_questend_time, uint a_targetstageid, playerinformation[] a_equivalence_stage_partymembers, playerinformation[] a_different_stage_partymembers, npcinformation[] a_npcmember, objectinformation[] a_objects, eventlocation[] a_eventloc, Action<ulong, ulong, ulong, uint, playerinformation[], playerinformation[], npcinformation[], objectinformation[], eventlocation[], IAsyncResult, Exception> f) {
			join_action_game_start(a_invitetime, a_queststart_time, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_different_stage_partymembers, a_npcmember, a_objects, a_eventloc, f);
		}
		/// <summary>
		/// Nine fields produce nine sequential Send calls on one identifier, each with its own
		/// copied inner array of a_element_count entries. All nine source arrays must be non-null
		/// and long enough.
		/// </summary>
		public void Sendjoin_action_game_start(object[] a_invitetime, object[] a_queststart_time, object[] a_questend_time, object[] a_targetstageid, object[] a_equivalence_stage_partymembers, object[] a_different_stage_partymembers, object[] a_npcmember, object[] a_objects, object[] a_eventloc, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_invitetime, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_2_1 = new object[a_element_count];
			Array.Copy(a_queststart_time, a_2_1, a_element_count);
			var a_2 = new object[] {a_2_1};
			Send(a_2, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_3_1 = new object[a_element_count];
			Array.Copy(a_questend_time, a_3_1, a_element_count);
			var a_3 = new object[] {a_3_1};
			Send(a_3, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_4_1 = new object[a_element_count];
			Array.Copy(a_targetstageid, a_4_1, a_element_count);
			var a_4 = new object[] {a_4_1};
			Send(a_4, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_5_1 = new object[a_element_count];
			Array.Copy(a_equivalence_stage_partymembers, a_5_1, a_element_count);
			var a_5 = new object[] {a_5_1};
			Send(a_5, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_6_1 = new object[a_element_count];
			Array.Copy(a_different_stage_partymembers, a_6_1, a_element_count);
			var a_6 = new object[] {a_6_1};
			Send(a_6, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_7_1 = new object[a_element_count];
			Array.Copy(a_npcmember, a_7_1, a_element_count);
			var a_7 = new object[] {a_7_1};
			Send(a_7, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_8_1 = new object[a_element_count];
			Array.Copy(a_objects, a_8_1, a_element_count);
			var a_8 = new object[] {a_8_1};
			Send(a_8, (ulong)783688836926225678, 210, 1, (a, e) => {});
			var a_9_1 = new object[a_element_count];
			Array.Copy(a_eventloc, a_9_1, a_element_count);
			var a_9 = new object[] {a_9_1};
			Send(a_9, (ulong)783688836926225678, 210, 1, (a, e) => {});
		}
		public void pvp_round_result(int a_resultround, int a_roundendtype, uint a_winteamid, ulong a_roundstart_time, bool a_isnextround, round_result_character[] a_result) {
			pvp_round_result(a_resultround, a_roundendtype, a_winteamid, a_roundstart_time, a_isnextround, a_result, (b_resultround, b_roundendtype, b_winteamid, b_roundstart_time, b_isnextround, b_result, ar, e) => {});
		}
		public void pvp_round_result(int a_resultround, int a_roundendtype, uint a_winteamid, ulong a_roundstart_time, bool a_isnextround, round_result_character[] a_result, Action<int, int, uint, ulong, bool, round_result_character[], IAsyncResult, Exception> f) {
			// Each scalar is boxed with a tag matching its declared type. The signed rounds and
			// end type use int, the team id uses uint, the start time ulong, and the flag bool.
			var __params = new object[] {BoxerTags.Box(BoxerTag<int>.Tag, a_resultround), BoxerTags.Box(BoxerTag<int>.Tag, a_roundendtype), BoxerTags.Box(BoxerTag<uint>.Tag, a_winteamid), BoxerTags.Box(BoxerTag<ulong>.Tag, a_roundstart_time), BoxerTags.Box(BoxerTag<bool>.Tag, a_isnextround), BoxerTags.Extend<round_result_character>(x => round_result_characterExtensions.Box(BoxerTag<round_result_character>.Tag, x)).Invoke(a_result)};
			// The callback order mirrors the method's parameter order, with the IAsyncResult and
			// Exception appended last.
			Send(__params, (ulong)245996869737710981, 210, 1, (a, e) => { f(a_resultround, a_roundendtype, a_winteamid, a_roundstart_time, a_isnextround, a_result, a, e); });
		}
		public void Sendpvp_round_result(int a_resultround, int a_roundendtype, uint a_winteamid, ulong a_roundstart_time, bool a_isnextround, round_result_character[] a_result) {
			pvp_round_result(a_resultround, a_roundendtype, a_winteamid, a_roundstart_time, a_isnextround, a_result);
		}
		public void Sendpvp_round_result(int a_resultround, int a_roundendtype, uint a_winteamid, ulong a_roundstart_time, bool a_isnextround, round_result_character[] a_result, Action<int, int, uint, ulong, bool, round_result_character[], IAsyncResult, Exception> f) {
			pvp_round_result(a_resultround, a_roundendtype, a_winteamid, a_roundstart_time, a_isnextround, a_result, f);
		}
		/// <summary>
		/// Six fields produce six separate messages, in parameter order. Entries are copied without
		/// boxing, and each Send ignores its result.
		/// </summary>
		public void Sendpvp_round_result(object[] a_resultround, object[] a_roundendtype, object[] a_winteamid, object[] a_roundstart_time, object[] a_isnextround, object[] a_result, uint a_element_count) {
			var a_1_1 = new object[a_element_count];
			Array.Copy(a_resultround, a_1_1, a_element_count);
			var a_1 = new object[] {a_1_1};
			Send(a_1, (ulong)245996869737710981, 210, 1, (a, e) => {});
			var a_2_1 = new object[a_element_count];
			Array.Copy(a_roundendtype, a_2_1, a_element_count);
			var a_2 = new object[] {a_2_1};
			Send(a_2, (ulong)245996869737710981, 210, 1, (a, e) => {});
			var a_3_1 = new object[a_element_count];
			Array.Copy(a_winteamid, a_3_1, a_element_count);
			var a_3 = new object[] {a_3_1};
			Send(a_3, (ulong)245996869737710981, 210, 1, (a, e) => {});
			var a_4_1 = new object[a_element_count];
			Array.Copy(a_roundstart_time, a_4_1, a_element_count);
			var a_4 = new object[] {a_4_1};
			Send(a_4, (ulong)245996869737710981, 210, 1, (a, e) => {});
			var a_5_1 = new object[a_element_count];
			Array.Copy(a_isnextround, a_5_1, a_element_count);
			var a_5 = new object[] {a_5_1};
			Send(a_5, (ulong)245996869737710981, 210, 1, (a, e) => {});
			var a_6_1 = new object[a_element_count];
			// The result entries are copied as given; no round_result_character boxing is applied,
			// unlike in the typed pvp_round_result.
			Array.Copy(a_result, a_6_1, a_element_count);
			var a_6 = new object[] {a_6_1};
			Send(a_6, (ulong)245996869737710981, 210, 1, (a, e) => {});
		}
	}
}
