/*
 * Builds eleven kinds of outgoing message: drop result, character-select response, standby-room
 * setup, game-start failure, pop-up message, quest change, start-button status, skill cooldowns,
 * character removal, round scores and recovery objects. Each kind goes to Send with its own ulong
 * identifier, followed by 0xd2 and 1. Every kind has five entry points: a typed method that boxes
 * each argument with that type's BoxerTag; an overload that supplies a no-op callback; two
 * Send-prefixed wrappers that forward to those; and an object[] overload that sends caller-built
 * arrays unboxed. No fields are read or written here.
 */
using System;
using Griffon.Lorlavik;
using ProtoBuf;
namespace Griffon.mission_protocol
{
public partial class SenderServer : SenderBase
{
/// <summary>
/// Supplies a callback that ignores all of its arguments, so the caller never sees the IAsyncResult
/// or Exception passed back through it.
/// </summary>
public void call_drop_result(uint a_result)
{
	call_drop_result (
		a_result, delegate(uint _, IAsyncResult ___, Exception ____) {}
	);
}

/// <summary>
/// This typed overload does the real work for this kind; the other four entry points end up here or
/// repeat its identifier.
/// </summary>
public void call_drop_result(uint a_result, Action<uint/* result */, IAsyncResult, Exception> f)
{
	// The immediately invoked Func only lets the boxing call sit inside the array initializer; the
	// uint is boxed with BoxerTag<uint>.Tag before it enters the payload.
	Send(
			new object[]{new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_result)},
			807858049024929100ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				// f gets back the a_result captured at call time, not a value read from any reply,
				// followed by the IAsyncResult and Exception that Send passes to this lambda.
				f(a_result, a, e);
			}
	);
}
/// <summary>
/// The Send-prefixed methods only forward to the unprefixed overloads, so any change in behavior
/// belongs there.
/// </summary>
public void Sendcall_drop_result(uint a_result)
{
	call_drop_result (a_result);
}
public void Sendcall_drop_result(uint a_result, Action<uint/* result */, IAsyncResult, Exception> f)
{
	call_drop_result (a_result, f);
}
/// <summary>
/// Elements are sent as given, with no BoxerTags boxing, so any boxing the typed overload would do
/// is left to the caller.
/// </summary>
public void Sendcall_drop_result(object[] a_result, uint a_element_count)
{
	// Only the first a_element_count entries are copied; for example, a 5-element a_result with
	// count 3 sends entries 0 to 2.
	object[] tmp_a_result = new object[a_element_count];
	// Array.Copy throws ArgumentNullException for a null source and ArgumentException when the
	// count exceeds a_result.Length; a count of 0 sends an empty array.
	Array.Copy (a_result, tmp_a_result, a_element_count);
	// The copied array becomes the single element of the payload, so the message carries one
	// nested array rather than one value per entry.
	object[] sending_data = {tmp_a_result};
	// The completion delegate ignores its arguments, so any Exception passed to it is dropped.
	Send(
			sending_data,
			807858049024929100ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void response_character_select(uint a_result, uint a_objectid, playerinformation a_characterdata, guildbattle_user_information_struct a_guildbattleinformation)
{
	// Passes a callback with six ignored parameters, matching the four values plus IAsyncResult
	// and Exception.
	response_character_select (
		a_result, a_objectid, a_characterdata, a_guildbattleinformation, delegate(uint _, uint __, playerinformation ___, guildbattle_user_information_struct ____, IAsyncResult _____, Exception ______) {}
	);
}

public void response_character_select(uint a_result, uint a_objectid, playerinformation a_characterdata, guildbattle_user_information_struct a_guildbattleinformation, Action<uint/* result */, uint/* objectid */, playerinformation/* characterdata */, guildbattle_user_information_struct/* guildbattleinformation */, IAsyncResult, Exception> f)
{
	// Four values are boxed in declaration order: result and objectid as uint, then characterdata
	// and guildbattleinformation through their own Extensions.Box helpers; reordering this array
	// changes the payload layout.
	Send(
			new object[]{new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_result), new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_objectid), new Func<playerinformation, object>((playerinformation x) => { return playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x); })(a_characterdata), new Func<guildbattle_user_information_struct, object>((guildbattle_user_information_struct x) => { return guildbattle_user_information_structExtensions.Box(BoxerTag<guildbattle_user_information_struct>.Tag, x); })(a_guildbattleinformation)},
			685805148005370427ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				// All four original arguments are echoed to f, so the callback can tell which
				// selection the IAsyncResult belongs to.
				f(a_result, a_objectid, a_characterdata, a_guildbattleinformation, a, e);
			}
	);
}
public void Sendresponse_character_select(uint a_result, uint a_objectid, playerinformation a_characterdata, guildbattle_user_information_struct a_guildbattleinformation)
{
	response_character_select (a_result, a_objectid, a_characterdata, a_guildbattleinformation);
}
public void Sendresponse_character_select(uint a_result, uint a_objectid, playerinformation a_characterdata, guildbattle_user_information_struct a_guildbattleinformation, Action<uint/* result */, uint/* objectid */, playerinformation/* characterdata */, guildbattle_user_information_struct/* guildbattleinformation */, IAsyncResult, Exception> f)
{
	response_character_select (a_result, a_objectid, a_characterdata, a_guildbattleinformation, f);
}
/// <summary>
/// Each parameter array goes out in its own Send with the same identifier, in parameter order:
/// result, objectid, characterdata, guildbattleinformation, so one call produces four messages.
/// </summary>
public void Sendresponse_character_select(object[] a_result, object[] a_objectid, object[] a_characterdata, object[] a_guildbattleinformation, uint a_element_count)
{
	// All four arrays are cut to the same a_element_count, so each needs at least that many
	// entries; otherwise Array.Copy throws partway, after the earlier arrays were already handed
	// to Send.
	object[] tmp_a_result = new object[a_element_count];
	Array.Copy (a_result, tmp_a_result, a_element_count);
	object[] sending_data = {tmp_a_result};
	Send(
			sending_data,
			685805148005370427ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// Second message: the object ids, copied and wrapped the same way as the results.
	object[] tmp_a_objectid = new object[a_element_count];
	Array.Copy (a_objectid, tmp_a_objectid, a_element_count);
	object[] sending_data_a_objectid = {tmp_a_objectid};
	Send(
			sending_data_a_objectid,
			685805148005370427ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// Third message: character data entries, passed as the caller built them without
	// playerinformationExtensions.Box.
	object[] tmp_a_characterdata = new object[a_element_count];
	Array.Copy (a_characterdata, tmp_a_characterdata, a_element_count);
	object[] sending_data_a_characterdata = {tmp_a_characterdata};
	Send(
			sending_data_a_characterdata,
			685805148005370427ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// Last message: guild-battle entries, again unboxed.
	object[] tmp_a_guildbattleinformation = new object[a_element_count];
	Array.Copy (a_guildbattleinformation, tmp_a_guildbattleinformation, a_element_count);
	object[] sending_data_a_guildbattleinformation = {tmp_a_guildbattleinformation};
	Send(
			sending_data_a_guildbattleinformation,
			685805148005370427ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, bool a_ishelpquest, playerinformation[] a_players)
{
	// Passes a callback with eleven ignored parameters: the nine values plus IAsyncResult and
	// Exception.
	standbyroom_initialize (
		a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_ishelpquest, a_players, delegate(uint _, uint __, questid_struct ___, uint ____, roomslotdetail_struct[] _____, backgroundparam_struct ______, uint _______, bool ________, playerinformation[] _________, IAsyncResult __________, Exception ___________) {}
	);
}

public void standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, bool a_ishelpquest, playerinformation[] a_players, Action<uint/* selfobjectid */, uint/* hostobjectid */, questid_struct/* questid */, uint/* room_status */, roomslotdetail_struct[]/* slotdetails */, backgroundparam_struct/* background */, uint/* startbuttonstatus */, bool/* ishelpquest */, playerinformation[]/* players */, IAsyncResult, Exception> f)
{
	// Nine values in order: two uint object ids, quest id, room status, slot details, background,
	// start-button status, help-quest flag and players. Each array argument goes through
	// BoxerTags.Extend, which takes the per-element boxer and yields a function that is then
	// applied to the whole array; the bool uses BoxerTag<bool>.Tag.
	Send(
			new object[]{new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_selfobjectid), new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_hostobjectid), new Func<questid_struct, object>((questid_struct x) => { return questid_structExtensions.Box(BoxerTag<questid_struct>.Tag, x); })(a_questid), new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_room_status), new Func<roomslotdetail_struct[], object>((roomslotdetail_struct[] xs) => { return BoxerTags.Extend((Func<roomslotdetail_struct, object>)((roomslotdetail_struct x) => { return roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x); }))(xs); })(a_slotdetails), new Func<backgroundparam_struct, object>((backgroundparam_struct x) => { return backgroundparam_structExtensions.Box(BoxerTag<backgroundparam_struct>.Tag, x); })(a_background), new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_startbuttonstatus), new Func<bool, object>((bool x) => { return BoxerTags.Box(BoxerTag<bool>.Tag, x); })(a_ishelpquest), new Func<playerinformation[], object>((playerinformation[] xs) => { return BoxerTags.Extend((Func<playerinformation, object>)((playerinformation x) => { return playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x); }))(xs); })(a_players)},
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				// f receives the same array references passed in, so changes made to a_slotdetails
				// or a_players before f runs are visible to it.
				f(a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_ishelpquest, a_players, a, e);
			}
	);
}
public void Sendstandbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, bool a_ishelpquest, playerinformation[] a_players)
{
	// Forwards to the no-callback overload, so completion is ignored.
	standbyroom_initialize (a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_ishelpquest, a_players);
}
public void Sendstandbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, questid_struct a_questid, uint a_room_status, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, bool a_ishelpquest, playerinformation[] a_players, Action<uint/* selfobjectid */, uint/* hostobjectid */, questid_struct/* questid */, uint/* room_status */, roomslotdetail_struct[]/* slotdetails */, backgroundparam_struct/* background */, uint/* startbuttonstatus */, bool/* ishelpquest */, playerinformation[]/* players */, IAsyncResult, Exception> f)
{
	standbyroom_initialize (a_selfobjectid, a_hostobjectid, a_questid, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_ishelpquest, a_players, f);
}
/// <summary>
/// Makes nine separate Sends, one per parameter array, each cut to a_element_count; an array that
/// is too short in a later position throws only after the earlier ones were handed to Send.
/// </summary>
public void Sendstandbyroom_initialize(object[] a_selfobjectid, object[] a_hostobjectid, object[] a_questid, object[] a_room_status, object[] a_slotdetails, object[] a_background, object[] a_startbuttonstatus, object[] a_ishelpquest, object[] a_players, uint a_element_count)
{
	// Self object ids come first, matching the first slot of the typed payload.
	object[] tmp_a_selfobjectid = new object[a_element_count];
	Array.Copy (a_selfobjectid, tmp_a_selfobjectid, a_element_count);
	object[] sending_data = {tmp_a_selfobjectid};
	Send(
			sending_data,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	object[] tmp_a_hostobjectid = new object[a_element_count];
	Array.Copy (a_hostobjectid, tmp_a_hostobjectid, a_element_count);
	object[] sending_data_a_hostobjectid = {tmp_a_hostobjectid};
	Send(
			sending_data_a_hostobjectid,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// Quest entries are sent without questid_structExtensions.Box.
	object[] tmp_a_questid = new object[a_element_count];
	Array.Copy (a_questid, tmp_a_questid, a_element_count);
	object[] sending_data_a_questid = {tmp_a_questid};
	Send(
			sending_data_a_questid,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	object[] tmp_a_room_status = new object[a_element_count];
	Array.Copy (a_room_status, tmp_a_room_status, a_element_count);
	object[] sending_data_a_room_status = {tmp_a_room_status};
	Send(
			sending_data_a_room_status,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// a_slotdetails is an object[] here, not roomslotdetail_struct[], so its elements are whatever
	// the caller prepared and are not run through BoxerTags.Extend.
	object[] tmp_a_slotdetails = new object[a_element_count];
	Array.Copy (a_slotdetails, tmp_a_slotdetails, a_element_count);
	object[] sending_data_a_slotdetails = {tmp_a_slotdetails};
	Send(
			sending_data_a_slotdetails,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	object[] tmp_a_background = new object[a_element_count];
	Array.Copy (a_background, tmp_a_background, a_element_count);
	object[] sending_data_a_background = {tmp_a_background};
	Send(
			sending_data_a_background,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	object[] tmp_a_startbuttonstatus = new object[a_element_count];
	Array.Copy (a_startbuttonstatus, tmp_a_startbuttonstatus, a_element_count);
	object[] sending_data_a_startbuttonstatus = {tmp_a_startbuttonstatus};
	Send(
			sending_data_a_startbuttonstatus,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// Help-quest flags travel as caller-supplied objects, not boxed with BoxerTag<bool>.Tag.
	object[] tmp_a_ishelpquest = new object[a_element_count];
	Array.Copy (a_ishelpquest, tmp_a_ishelpquest, a_element_count);
	object[] sending_data_a_ishelpquest = {tmp_a_ishelpquest};
	Send(
			sending_data_a_ishelpquest,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// Players are sent last, matching their last place in the typed payload.
	object[] tmp_a_players = new object[a_element_count];
	Array.Copy (a_players, tmp_a_players, a_element_count);
	object[] sending_data_a_players = {tmp_a_players};
	Send(
			sending_data_a_players,
			587071117188206924ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void standbyroom_response_game_start_failuer(uint a_result)
{
	// Passes a callback that ignores the result, IAsyncResult and Exception.
	standbyroom_response_game_start_failuer (
		a_result, delegate(uint _, IAsyncResult __, Exception ___) {}
	);
}

public void standbyroom_response_game_start_failuer(uint a_result, Action<uint/* result */, IAsyncResult, Exception> f)
{
	// Same single-uint layout as call_drop_result; only the identifier differs, so that identifier
	// alone separates the two kinds.
	Send(
			new object[]{new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_result)},
			1108285637307507619ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				f(a_result, a, e);
			}
	);
}
public void Sendstandbyroom_response_game_start_failuer(uint a_result)
{
	standbyroom_response_game_start_failuer (a_result);
}
public void Sendstandbyroom_response_game_start_failuer(uint a_result, Action<uint/* result */, IAsyncResult, Exception> f)
{
	standbyroom_response_game_start_failuer (a_result, f);
}
/// <summary>
/// Sends the first a_element_count results as one nested array; the count rules of Array.Copy apply
/// as in the other array overloads.
/// </summary>
public void Sendstandbyroom_response_game_start_failuer(object[] a_result, uint a_element_count)
{
	object[] tmp_a_result = new object[a_element_count];
	Array.Copy (a_result, tmp_a_result, a_element_count);
	object[] sending_data = {tmp_a_result};
	Send(
			sending_data,
			1108285637307507619ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void pop_message(uint a_message_type, uint a_objectid, string a_message)
{
	// Passes a callback with five ignored parameters.
	pop_message (
		a_message_type, a_objectid, a_message, delegate(uint _, uint __, string ___, IAsyncResult ____, Exception _____) {}
	);
}

public void pop_message(uint a_message_type, uint a_objectid, string a_message, Action<uint/* message_type */, uint/* objectid */, string/* message */, IAsyncResult, Exception> f)
{
	// Boxes message type and object id as uint and the text with BoxerTag<string>.Tag, in that
	// order.
	Send(
			new object[]{new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_message_type), new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_objectid), new Func<string, object>((string x) => { return BoxerTags.Box(BoxerTag<string>.Tag, x); })(a_message)},
			59145370022845418ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				// The message text echoed to f is the caller's string, not a boxed copy.
				f(a_message_type, a_objectid, a_message, a, e);
			}
	);
}
public void Sendpop_message(uint a_message_type, uint a_objectid, string a_message)
{
	pop_message (a_message_type, a_objectid, a_message);
}
public void Sendpop_message(uint a_message_type, uint a_objectid, string a_message, Action<uint/* message_type */, uint/* objectid */, string/* message */, IAsyncResult, Exception> f)
{
	pop_message (a_message_type, a_objectid, a_message, f);
}
/// <summary>
/// Three Sends in order: message types, object ids, texts; each array must hold at least
/// a_element_count entries.
/// </summary>
public void Sendpop_message(object[] a_message_type, object[] a_objectid, object[] a_message, uint a_element_count)
{
	object[] tmp_a_message_type = new object[a_element_count];
	Array.Copy (a_message_type, tmp_a_message_type, a_element_count);
	object[] sending_data = {tmp_a_message_type};
	Send(
			sending_data,
			59145370022845418ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	object[] tmp_a_objectid = new object[a_element_count];
	Array.Copy (a_objectid, tmp_a_objectid, a_element_count);
	object[] sending_data_a_objectid = {tmp_a_objectid};
	Send(
			sending_data_a_objectid,
			59145370022845418ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	// Texts are passed as caller-supplied objects with no string boxing.
	object[] tmp_a_message = new object[a_element_count];
	Array.Copy (a_message, tmp_a_message, a_element_count);
	object[] sending_data_a_message = {tmp_a_message};
	Send(
			sending_data_a_message,
			59145370022845418ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void standbyroom_questchange(questid_struct a_newquestid, uint a_newbackgroundmodelid, uint a_newbgmid)
{
	// Passes a callback that ignores the quest id, both uints, IAsyncResult and Exception.
	standbyroom_questchange (
		a_newquestid, a_newbackgroundmodelid, a_newbgmid, delegate(questid_struct _, uint __, uint ___, IAsyncResult ____, Exception _____) {}
	);
}

public void standbyroom_questchange(questid_struct a_newquestid, uint a_newbackgroundmodelid, uint a_newbgmid, Action<questid_struct/* newquestid */, uint/* newbackgroundmodelid */, uint/* newbgmid */, IAsyncResult, Exception> f)
{
	// The quest id is boxed through questid_structExtensions.Box, then background model id and bgm
	// id as uint; this order fixes the payload layout.
	Send(
			new object[]{new Func<questid_struct, object>((questid_struct x) => { return questid_structExtensions.Box(BoxerTag<questid_struct>.Tag, x); })(a_newquestid), new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_newbackgroundmodelid), new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_newbgmid)},
			439830543641480849ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				f(a_newquestid, a_newbackgroundmodelid, a_newbgmid, a, e);
			}
	);
}
public void Sendstandbyroom_questchange(questid_struct a_newquestid, uint a_newbackgroundmodelid, uint a_newbgmid)
{
	standbyroom_questchange (a_newquestid, a_newbackgroundmodelid, a_newbgmid);
}
public void Sendstandbyroom_questchange(questid_struct a_newquestid, uint a_newbackgroundmodelid, uint a_newbgmid, Action<questid_struct/* newquestid */, uint/* newbackgroundmodelid */, uint/* newbgmid */, IAsyncResult, Exception> f)
{
	standbyroom_questchange (a_newquestid, a_newbackgroundmodelid, a_newbgmid, f);
}
/// <summary>
/// Sends quest ids, background model ids and bgm ids as three messages under one identifier.
/// </summary>
public void Sendstandbyroom_questchange(object[] a_newquestid, object[] a_newbackgroundmodelid, object[] a_newbgmid, uint a_element_count)
{
	object[] tmp_a_newquestid = new object[a_element_count];
	Array.Copy (a_newquestid, tmp_a_newquestid, a_element_count);
	object[] sending_data = {tmp_a_newquestid};
	Send(
			sending_data,
			439830543641480849ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	object[] tmp_a_newbackgroundmodelid = new object[a_element_count];
	Array.Copy (a_newbackgroundmodelid, tmp_a_newbackgroundmodelid, a_element_count);
	object[] sending_data_a_newbackgroundmodelid = {tmp_a_newbackgroundmodelid};
	Send(
			sending_data_a_newbackgroundmodelid,
			439830543641480849ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
	object[] tmp_a_newbgmid = new object[a_element_count];
	Array.Copy (a_newbgmid, tmp_a_newbgmid, a_element_count);
	object[] sending_data_a_newbgmid = {tmp_a_newbgmid};
	Send(
			sending_data_a_newbgmid,
			439830543641480849ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void standbyroom_set_startok(uint a_startbuttonstatus)
{
	// Passes a callback that ignores all of its arguments.
	standbyroom_set_startok (
		a_startbuttonstatus, delegate(uint _, IAsyncResult __, Exception ___) {}
	);
}

public void standbyroom_set_startok(uint a_startbuttonstatus, Action<uint/* startbuttonstatus */, IAsyncResult, Exception> f)
{
	// Carries only the start-button status as a boxed uint.
	Send(
			new object[]{new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_startbuttonstatus)},
			665951166131840205ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				f(a_startbuttonstatus, a, e);
			}
	);
}
public void Sendstandbyroom_set_startok(uint a_startbuttonstatus)
{
	standbyroom_set_startok (a_startbuttonstatus);
}
public void Sendstandbyroom_set_startok(uint a_startbuttonstatus, Action<uint/* startbuttonstatus */, IAsyncResult, Exception> f)
{
	standbyroom_set_startok (a_startbuttonstatus, f);
}
/// <summary>
/// One Send holding the first a_element_count status objects.
/// </summary>
public void Sendstandbyroom_set_startok(object[] a_startbuttonstatus, uint a_element_count)
{
	object[] tmp_a_startbuttonstatus = new object[a_element_count];
	Array.Copy (a_startbuttonstatus, tmp_a_startbuttonstatus, a_element_count);
	object[] sending_data = {tmp_a_startbuttonstatus};
	Send(
			sending_data,
			665951166131840205ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void update_skill_cooltime(skill_cooltime_struct[] a_skills)
{
	// Passes a callback that ignores the array, IAsyncResult and Exception.
	update_skill_cooltime (
		a_skills, delegate(skill_cooltime_struct[] _, IAsyncResult __, Exception ___) {}
	);
}

public void update_skill_cooltime(skill_cooltime_struct[] a_skills, Action<skill_cooltime_struct[]/* skills */, IAsyncResult, Exception> f)
{
	// The cooldown array is boxed element by element through BoxerTags.Extend with
	// skill_cooltime_structExtensions.Box.
	Send(
			new object[]{new Func<skill_cooltime_struct[], object>((skill_cooltime_struct[] xs) => { return BoxerTags.Extend((Func<skill_cooltime_struct, object>)((skill_cooltime_struct x) => { return skill_cooltime_structExtensions.Box(BoxerTag<skill_cooltime_struct>.Tag, x); }))(xs); })(a_skills)},
			623341166204396093ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				// f gets the original a_skills array, not the boxed form built for Send.
				f(a_skills, a, e);
			}
	);
}
public void Sendupdate_skill_cooltime(skill_cooltime_struct[] a_skills)
{
	update_skill_cooltime (a_skills);
}
public void Sendupdate_skill_cooltime(skill_cooltime_struct[] a_skills, Action<skill_cooltime_struct[]/* skills */, IAsyncResult, Exception> f)
{
	update_skill_cooltime (a_skills, f);
}
/// <summary>
/// Sends caller-built cooldown objects unboxed, cut to a_element_count.
/// </summary>
public void Sendupdate_skill_cooltime(object[] a_skills, uint a_element_count)
{
	object[] tmp_a_skills = new object[a_element_count];
	Array.Copy (a_skills, tmp_a_skills, a_element_count);
	object[] sending_data = {tmp_a_skills};
	Send(
			sending_data,
			623341166204396093ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void remove_character(uint a_removeobjectid)
{
	// Passes a callback that ignores all of its arguments.
	remove_character (
		a_removeobjectid, delegate(uint _, IAsyncResult __, Exception ___) {}
	);
}

public void remove_character(uint a_removeobjectid, Action<uint/* removeobjectid */, IAsyncResult, Exception> f)
{
	// Payload is the single removed object id, boxed as uint.
	Send(
			new object[]{new Func<uint, object>((uint x) => { return BoxerTags.Box(BoxerTag<uint>.Tag, x); })(a_removeobjectid)},
			850535321882680346ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				f(a_removeobjectid, a, e);
			}
	);
}
public void Sendremove_character(uint a_removeobjectid)
{
	remove_character (a_removeobjectid);
}
public void Sendremove_character(uint a_removeobjectid, Action<uint/* removeobjectid */, IAsyncResult, Exception> f)
{
	remove_character (a_removeobjectid, f);
}
/// <summary>
/// One Send with the first a_element_count ids as a nested array.
/// </summary>
public void Sendremove_character(object[] a_removeobjectid, uint a_element_count)
{
	object[] tmp_a_removeobjectid = new object[a_element_count];
	Array.Copy (a_removeobjectid, tmp_a_removeobjectid, a_element_count);
	object[] sending_data = {tmp_a_removeobjectid};
	Send(
			sending_data,
			850535321882680346ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void response_round_score(round_result_character[] a_score)
{
	// Passes a callback that ignores the score array, IAsyncResult and Exception.
	response_round_score (
		a_score, delegate(round_result_character[] _, IAsyncResult __, Exception ___) {}
	);
}

public void response_round_score(round_result_character[] a_score, Action<round_result_character[]/* score */, IAsyncResult, Exception> f)
{
	// Each round_result_character is boxed through round_result_characterExtensions.Box via
	// BoxerTags.Extend before sending.
	Send(
			new object[]{new Func<round_result_character[], object>((round_result_character[] xs) => { return BoxerTags.Extend((Func<round_result_character, object>)((round_result_character x) => { return round_result_characterExtensions.Box(BoxerTag<round_result_character>.Tag, x); }))(xs); })(a_score)},
			357247882793480397ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				// The score array given to f is the caller's reference, unchanged by the boxing
				// step.
				f(a_score, a, e);
			}
	);
}
public void Sendresponse_round_score(round_result_character[] a_score)
{
	response_round_score (a_score);
}
public void Sendresponse_round_score(round_result_character[] a_score, Action<round_result_character[]/* score */, IAsyncResult, Exception> f)
{
	response_round_score (a_score, f);
}
/// <summary>
/// Sends the first a_element_count score objects as one unboxed nested array.
/// </summary>
public void Sendresponse_round_score(object[] a_score, uint a_element_count)
{
	object[] tmp_a_score = new object[a_element_count];
	Array.Copy (a_score, tmp_a_score, a_element_count);
	object[] sending_data = {tmp_a_score};
	Send(
			sending_data,
			357247882793480397ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
public void recovery_hp_object(recovery_hp_object_struct[] a_recoveryobjects)
{
	// Passes a callback that ignores all of its arguments.
	recovery_hp_object (
		a_recoveryobjects, delegate(recovery_hp_object_struct[] _, IAsyncResult __, Exception ___) {}
	);
}

public void recovery_hp_object(recovery_hp_object_struct[] a_recoveryobjects, Action<recovery_hp_object_struct[]/* recoveryobjects */, IAsyncResult, Exception> f)
{
	// Recovery entries are boxed one by one with recovery_hp_object_structExtensions.Box through
	// BoxerTags.Extend.
	Send(
			new object[]{new Func<recovery_hp_object_struct[], object>((recovery_hp_object_struct[] xs) => { return BoxerTags.Extend((Func<recovery_hp_object_struct, object>)((recovery_hp_object_struct x) => { return recovery_hp_object_structExtensions.Box(BoxerTag<recovery_hp_object_struct>.Tag, x); }))(xs); })(a_recoveryobjects)},
			420279348477904627ul,
			0xd2/* 210 */,
			1,
			(a, e) => {
				// f gets back a_recoveryobjects as passed, together with Send's IAsyncResult and
				// Exception.
				f(a_recoveryobjects, a, e);
			}
	);
}
public void Sendrecovery_hp_object(recovery_hp_object_struct[] a_recoveryobjects)
{
	recovery_hp_object (a_recoveryobjects);
}
public void Sendrecovery_hp_object(recovery_hp_object_struct[] a_recoveryobjects, Action<recovery_hp_object_struct[]/* recoveryobjects */, IAsyncResult, Exception> f)
{
	recovery_hp_object (a_recoveryobjects, f);
}
/// <summary>
/// Sends the first a_element_count recovery objects unboxed in one message; a count above the array
/// length makes Array.Copy throw before anything is sent.
/// </summary>
public void Sendrecovery_hp_object(object[] a_recoveryobjects, uint a_element_count)
{
	object[] tmp_a_recoveryobjects = new object[a_element_count];
	Array.Copy (a_recoveryobjects, tmp_a_recoveryobjects, a_element_count);
	object[] sending_data = {tmp_a_recoveryobjects};
	Send(
			sending_data,
			420279348477904627ul,
			0xd2/* 210 */,
			1,
			delegate(IAsyncResult _, Exception __) {}
	);
}
}
}
