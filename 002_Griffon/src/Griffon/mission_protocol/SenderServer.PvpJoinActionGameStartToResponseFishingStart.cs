/*
 * Builds and sends nine kinds of outgoing messages through SenderBase's Send: PvP game start,
 * attack notice, clear condition, stone stamina recovery result, object targets, mock-battle
 * standby room setup, start countdown, PvP start failure and fishing start result. Each message
 * follows one pattern: a typed core method boxes its arguments, in parameter order, into an
 * object[] and calls Send with a constant of its own plus 210UL and 1UL, then hands the caller's
 * original arguments back to a callback with Send's IAsyncResult and Exception. Overloads without
 * a callback pass an empty one, and the Send-prefixed overloads forward unchanged. The object[]
 * overloads with an element count send each field as a separate message instead. The methods keep
 * no state of their own.
 */
using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
  public partial class SenderServer : SenderBase
  {
    /// <summary>
    /// Core sender for the PvP game-start message. It builds the eight-entry payload and calls
    /// Send, and f gets the original arguments once Send completes. f must not be null, since the
    /// completion lambda calls it without a check.
    /// </summary>
    public void pvp_join_action_game_start(ulong a_invitetime, ulong a_questend_time, uint a_targetstageid, playerinformation[] a_equivalence_stage_partymembers, npcinformation[] a_npcmember, objectinformation[] a_objects, eventlocation[] a_eventloc, respawn_param_struct a_respawanpram, Action<ulong, ulong, uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[], respawn_param_struct, IAsyncResult, Exception> f)
    {
      // Each entry is boxed by a lambda that is invoked at once. Scalars go through BoxerTags.Box
      // with their BoxerTag<T>.Tag. Arrays go through BoxerTags.Extend<T>, whose result is used as
      // a Func<T[], object> built from the per-element boxer. Entry order follows parameter order,
      // so moving or dropping an entry changes the payload layout.
      var s = new object[] { (new Func<ulong, object>(x => BoxerTags.Box(BoxerTag<ulong>.Tag, x)))(a_invitetime), (new Func<ulong, object>(x => BoxerTags.Box(BoxerTag<ulong>.Tag, x)))(a_questend_time), (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_targetstageid), (new Func<playerinformation[], object>(BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))))(a_equivalence_stage_partymembers), (new Func<npcinformation[], object>(BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Box(BoxerTag<npcinformation>.Tag, x))))(a_npcmember), (new Func<objectinformation[], object>(BoxerTags.Extend<objectinformation>(x => objectinformationExtensions.Box(BoxerTag<objectinformation>.Tag, x))))(a_objects), (new Func<eventlocation[], object>(BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Box(BoxerTag<eventlocation>.Tag, x))))(a_eventloc), (new Func<respawn_param_struct, object>(x => respawn_param_structExtensions.Box(BoxerTag<respawn_param_struct>.Tag, x)))(a_respawanpram) };
      // The first constant differs from the one used by every other message here and is repeated
      // in the element-count overload below. 210UL and 1UL are passed by every Send in this class
      // part.
      Send(s, 721162593137804219UL, 210UL, 1UL, (a, e) => {
        // The callback returns the caller's own argument values, not anything read back from Send,
        // together with the IAsyncResult and Exception that Send hands it.
        f(a_invitetime, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_npcmember, a_objects, a_eventloc, a_respawanpram, a, e); });
    }

    /// <summary>
    /// Forwards the eight values unchanged and supplies no completion callback.
    /// </summary>
    public void Sendpvp_join_action_game_start(ulong a_invitetime, ulong a_questend_time, uint a_targetstageid, playerinformation[] a_equivalence_stage_partymembers, npcinformation[] a_npcmember, objectinformation[] a_objects, eventlocation[] a_eventloc, respawn_param_struct a_respawanpram)
    {
      pvp_join_action_game_start(a_invitetime, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_npcmember, a_objects, a_eventloc, a_respawanpram);
    }

    /// <summary>
    /// Forwards to the core method with the callback included, so both names share one payload
    /// layout.
    /// </summary>
    public void Sendpvp_join_action_game_start(ulong a_invitetime, ulong a_questend_time, uint a_targetstageid, playerinformation[] a_equivalence_stage_partymembers, npcinformation[] a_npcmember, objectinformation[] a_objects, eventlocation[] a_eventloc, respawn_param_struct a_respawanpram, Action<ulong, ulong, uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[], respawn_param_struct, IAsyncResult, Exception> f)
    {
      pvp_join_action_game_start(a_invitetime, a_questend_time, a_targetstageid, a_equivalence_stage_partymembers, a_npcmember, a_objects, a_eventloc, a_respawanpram, f);
    }

    /// <summary>
    /// Sends each field as its own message under this message's constant rather than as one
    /// combined payload. It makes eight Send calls in parameter order, and each carries a single
    /// entry holding the first a_element_count items of that field's array. Items go out as the
    /// caller stored them, without BoxerTags, and no completion is reported.
    /// </summary>
    public void Sendpvp_join_action_game_start(object[] a_invitetime, object[] a_questend_time, object[] a_targetstageid, object[] a_equivalence_stage_partymembers, object[] a_npcmember, object[] a_objects, object[] a_eventloc, object[] a_respawanpram, uint a_element_count)
    {
      var invitetimeArray = new object[a_element_count];
      // Array.Copy takes the uint count through its long overload and copies only references. It
      // throws if a_invitetime is null or shorter than a_element_count.
      Array.Copy(a_invitetime, invitetimeArray, a_element_count);
      // Example: with a_element_count = 2 and a_invitetime = {t0, t1, t2}, invitetimeArray is {t0,
      // t1} and s0 is a one-entry array wrapping it. A count of 0 still sends an empty array.
      var s0 = new object[] { invitetimeArray };
      // The empty callback discards Send's IAsyncResult and Exception, so the caller never learns
      // how this send ended.
      Send(s0, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
      var questend_timeArray = new object[a_element_count];
      Array.Copy(a_questend_time, questend_timeArray, a_element_count);
      var s1 = new object[] { questend_timeArray };
      Send(s1, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
      var targetstageidArray = new object[a_element_count];
      Array.Copy(a_targetstageid, targetstageidArray, a_element_count);
      var s2 = new object[] { targetstageidArray };
      Send(s2, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
      var equivalence_stage_partymembersArray = new object[a_element_count];
      // Array-valued fields such as party members are copied like the scalars. The items are
      // whatever objects the caller put into the object[] argument, and none of them is boxed
      // here.
      Array.Copy(a_equivalence_stage_partymembers, equivalence_stage_partymembersArray, a_element_count);
      var s3 = new object[] { equivalence_stage_partymembersArray };
      // Fields are sent one at a time, so if a later copy throws, the fields sent before it stay
      // sent.
      Send(s3, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
      var npcmemberArray = new object[a_element_count];
      Array.Copy(a_npcmember, npcmemberArray, a_element_count);
      var s4 = new object[] { npcmemberArray };
      Send(s4, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
      var objectsArray = new object[a_element_count];
      Array.Copy(a_objects, objectsArray, a_element_count);
      var s5 = new object[] { objectsArray };
      Send(s5, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
      var eventlocArray = new object[a_element_count];
      Array.Copy(a_eventloc, eventlocArray, a_element_count);
      var s6 = new object[] { eventlocArray };
      Send(s6, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
      var respawanpramArray = new object[a_element_count];
      Array.Copy(a_respawanpram, respawanpramArray, a_element_count);
      var s7 = new object[] { respawanpramArray };
      Send(s7, 721162593137804219UL, 210UL, 1UL, (a, e) => {});
    }

    /// <summary>
    /// Routes through the callback overload with a no-op callback, so the payload is built in one
    /// place.
    /// </summary>
    public void attack_notify(attack_param_struct[] a_attacks)
    {
      attack_notify(a_attacks, (b_attacks, ar, e) => {});
    }

    public void attack_notify(attack_param_struct[] a_attacks, Action<attack_param_struct[], IAsyncResult, Exception> f)
    {
      // The whole attack array becomes a single payload entry. The per-element boxer passed to
      // BoxerTags.Extend uses attack_param_structExtensions.Box, and s holds one entry whatever
      // the array length.
      var s = new object[] { (new Func<attack_param_struct[], object>(BoxerTags.Extend<attack_param_struct>(x => attack_param_structExtensions.Box(BoxerTag<attack_param_struct>.Tag, x))))(a_attacks) };
      // f receives the a_attacks reference itself, so changes made to that array before completion
      // are what f sees.
      Send(s, 440213265120551340UL, 210UL, 1UL, (a, e) => {
        f(a_attacks, a, e); });
    }

    public void Sendattack_notify(attack_param_struct[] a_attacks)
    {
      attack_notify(a_attacks);
    }

    public void Sendattack_notify(attack_param_struct[] a_attacks, Action<attack_param_struct[], IAsyncResult, Exception> f)
    {
      attack_notify(a_attacks, f);
    }

    /// <summary>
    /// Copies the first a_element_count objects of a_attacks into a new array and sends it as one
    /// entry, with no callback. Example: for a_attacks of length 5, a count of 3 sends the first
    /// three items. A count of 6 makes Array.Copy throw before anything is sent.
    /// </summary>
    public void Sendattack_notify(object[] a_attacks, uint a_element_count)
    {
      var attacksArray = new object[a_element_count];
      Array.Copy(a_attacks, attacksArray, a_element_count);
      var s0 = new object[] { attacksArray };
      Send(s0, 440213265120551340UL, 210UL, 1UL, (a, e) => {});
    }

    public void clear_condition(clear_condition_struct a_condition)
    {
      clear_condition(a_condition, (b_condition, ar, e) => {});
    }

    /// <summary>
    /// Core sender for clear_condition. It builds one entry boxed by
    /// clear_condition_structExtensions.Box and calls Send with this message's own constant. f gets
    /// a_condition back with Send's result and exception.
    /// </summary>
    public void clear_condition(clear_condition_struct a_condition, Action<clear_condition_struct, IAsyncResult, Exception> f)
    {
      var s = new object[] { (new Func<clear_condition_struct, object>(x => clear_condition_structExtensions.Box(BoxerTag<clear_condition_struct>.Tag, x)))(a_condition) };
      Send(s, 1112096982423469130UL, 210UL, 1UL, (a, e) => {
        f(a_condition, a, e); });
    }

    public void Sendclear_condition(clear_condition_struct a_condition)
    {
      clear_condition(a_condition);
    }

    public void Sendclear_condition(clear_condition_struct a_condition, Action<clear_condition_struct, IAsyncResult, Exception> f)
    {
      clear_condition(a_condition, f);
    }

    /// <summary>
    /// With only one field there is exactly one Send, and a null or too-short a_condition throws
    /// before it.
    /// </summary>
    public void Sendclear_condition(object[] a_condition, uint a_element_count)
    {
      var conditionArray = new object[a_element_count];
      Array.Copy(a_condition, conditionArray, a_element_count);
      var s0 = new object[] { conditionArray };
      Send(s0, 1112096982423469130UL, 210UL, 1UL, (a, e) => {});
    }

    /// <summary>
    /// The no-op lambda lets this form share the payload code of the overload below.
    /// </summary>
    public void response_stone_stamina_recovery(uint a_result)
    {
      response_stone_stamina_recovery(a_result, (b_result, ar, e) => {});
    }

    public void response_stone_stamina_recovery(uint a_result, Action<uint, IAsyncResult, Exception> f)
    {
      // The result code is boxed as a uint with BoxerTag<uint>.Tag. Changing its parameter type
      // would change which tag is used.
      var s = new object[] { (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_result) };
      Send(s, 971084352542742618UL, 210UL, 1UL, (a, e) => {
        f(a_result, a, e); });
    }

    public void Sendresponse_stone_stamina_recovery(uint a_result)
    {
      response_stone_stamina_recovery(a_result);
    }

    public void Sendresponse_stone_stamina_recovery(uint a_result, Action<uint, IAsyncResult, Exception> f)
    {
      response_stone_stamina_recovery(a_result, f);
    }

    /// <summary>
    /// Wraps a prefix copy of a_result in a one-entry payload. Unlike in the typed overload, the
    /// items are not boxed by BoxerTags.
    /// </summary>
    public void Sendresponse_stone_stamina_recovery(object[] a_result, uint a_element_count)
    {
      var resultArray = new object[a_element_count];
      Array.Copy(a_result, resultArray, a_element_count);
      var s0 = new object[] { resultArray };
      Send(s0, 971084352542742618UL, 210UL, 1UL, (a, e) => {});
    }

    public void broadcast_objecttargets_notify(objecttarget_struct[] a_targets)
    {
      broadcast_objecttargets_notify(a_targets, (b_targets, ar, e) => {});
    }

    /// <summary>
    /// f must be non-null, because the completion lambda below calls it without a check.
    /// </summary>
    public void broadcast_objecttargets_notify(objecttarget_struct[] a_targets, Action<objecttarget_struct[], IAsyncResult, Exception> f)
    {
      // The targets array is boxed as a single entry, with objecttarget_structExtensions.Box as
      // the per-element boxer given to BoxerTags.Extend.
      var s = new object[] { (new Func<objecttarget_struct[], object>(BoxerTags.Extend<objecttarget_struct>(x => objecttarget_structExtensions.Box(BoxerTag<objecttarget_struct>.Tag, x))))(a_targets) };
      Send(s, 314929643066777317UL, 210UL, 1UL, (a, e) => {
        f(a_targets, a, e); });
    }

    public void Sendbroadcast_objecttargets_notify(objecttarget_struct[] a_targets)
    {
      broadcast_objecttargets_notify(a_targets);
    }

    public void Sendbroadcast_objecttargets_notify(objecttarget_struct[] a_targets, Action<objecttarget_struct[], IAsyncResult, Exception> f)
    {
      broadcast_objecttargets_notify(a_targets, f);
    }

    /// <summary>
    /// Same single-field shape as the other one-field element-count overloads: one prefix copy,
    /// then one Send under this message's constant.
    /// </summary>
    public void Sendbroadcast_objecttargets_notify(object[] a_targets, uint a_element_count)
    {
      var targetsArray = new object[a_element_count];
      Array.Copy(a_targets, targetsArray, a_element_count);
      var s0 = new object[] { targetsArray };
      Send(s0, 314929643066777317UL, 210UL, 1UL, (a, e) => {});
    }

    public void mockbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, uint a_room_status, teaminformation a_team, mockbattle_information_struct a_mockbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players)
    {
      // Forwards all nine values with a callback that discards every argument.
      mockbattle_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_room_status, a_team, a_mockbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players, (b_selfobjectid, b_hostobjectid, b_room_status, b_team, b_mockbattleinformation, b_slotdetails, b_background, b_startbuttonstatus, b_players, ar, e) => {});
    }

    public void mockbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, uint a_room_status, teaminformation a_team, mockbattle_information_struct a_mockbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players, Action<uint, uint, uint, teaminformation, mockbattle_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[], IAsyncResult, Exception> f)
    {
      // Nine entries in parameter order. The four uints (self, host, room status, start-button
      // status) are boxed with BoxerTag<uint>.Tag, three single values use their own extension Box
      // methods, and the slot-detail and player arrays go through BoxerTags.Extend. Because the
      // four uints share one type, swapping two of them at a call site still compiles but swaps
      // their payload positions.
      var s = new object[] { (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_selfobjectid), (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_hostobjectid), (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_room_status), (new Func<teaminformation, object>(x => teaminformationExtensions.Box(BoxerTag<teaminformation>.Tag, x)))(a_team), (new Func<mockbattle_information_struct, object>(x => mockbattle_information_structExtensions.Box(BoxerTag<mockbattle_information_struct>.Tag, x)))(a_mockbattleinformation), (new Func<roomslotdetail_struct[], object>(BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x))))(a_slotdetails), (new Func<backgroundparam_struct, object>(x => backgroundparam_structExtensions.Box(BoxerTag<backgroundparam_struct>.Tag, x)))(a_background), (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_startbuttonstatus), (new Func<playerinformation[], object>(BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))))(a_players) };
      // After Send completes, the callback echoes all nine original arguments to f.
      Send(s, 480025129246626026UL, 210UL, 1UL, (a, e) => {
        f(a_selfobjectid, a_hostobjectid, a_room_status, a_team, a_mockbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players, a, e); });
    }

    public void Sendmockbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, uint a_room_status, teaminformation a_team, mockbattle_information_struct a_mockbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players)
    {
      mockbattle_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_room_status, a_team, a_mockbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players);
    }

    public void Sendmockbattle_standbyroom_initialize(uint a_selfobjectid, uint a_hostobjectid, uint a_room_status, teaminformation a_team, mockbattle_information_struct a_mockbattleinformation, roomslotdetail_struct[] a_slotdetails, backgroundparam_struct a_background, uint a_startbuttonstatus, playerinformation[] a_players, Action<uint, uint, uint, teaminformation, mockbattle_information_struct, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[], IAsyncResult, Exception> f)
    {
      mockbattle_standbyroom_initialize(a_selfobjectid, a_hostobjectid, a_room_status, a_team, a_mockbattleinformation, a_slotdetails, a_background, a_startbuttonstatus, a_players, f);
    }

    /// <summary>
    /// Makes nine separate sends, one per field, each with a prefix copy of that field's array. The
    /// single a_element_count applies to every field, so each array must hold at least that many
    /// items.
    /// </summary>
    public void Sendmockbattle_standbyroom_initialize(object[] a_selfobjectid, object[] a_hostobjectid, object[] a_room_status, object[] a_team, object[] a_mockbattleinformation, object[] a_slotdetails, object[] a_background, object[] a_startbuttonstatus, object[] a_players, uint a_element_count)
    {
      var selfobjectidArray = new object[a_element_count];
      // A throw here, for a null or too-short a_selfobjectid, stops before any send. A throw on a
      // later field, such as a_players, comes after the earlier fields have been sent.
      Array.Copy(a_selfobjectid, selfobjectidArray, a_element_count);
      var s0 = new object[] { selfobjectidArray };
      Send(s0, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var hostobjectidArray = new object[a_element_count];
      Array.Copy(a_hostobjectid, hostobjectidArray, a_element_count);
      var s1 = new object[] { hostobjectidArray };
      Send(s1, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var room_statusArray = new object[a_element_count];
      Array.Copy(a_room_status, room_statusArray, a_element_count);
      var s2 = new object[] { room_statusArray };
      Send(s2, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var teamArray = new object[a_element_count];
      Array.Copy(a_team, teamArray, a_element_count);
      var s3 = new object[] { teamArray };
      Send(s3, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var mockbattleinformationArray = new object[a_element_count];
      Array.Copy(a_mockbattleinformation, mockbattleinformationArray, a_element_count);
      var s4 = new object[] { mockbattleinformationArray };
      Send(s4, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var slotdetailsArray = new object[a_element_count];
      Array.Copy(a_slotdetails, slotdetailsArray, a_element_count);
      var s5 = new object[] { slotdetailsArray };
      Send(s5, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var backgroundArray = new object[a_element_count];
      Array.Copy(a_background, backgroundArray, a_element_count);
      var s6 = new object[] { backgroundArray };
      Send(s6, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var startbuttonstatusArray = new object[a_element_count];
      Array.Copy(a_startbuttonstatus, startbuttonstatusArray, a_element_count);
      var s7 = new object[] { startbuttonstatusArray };
      Send(s7, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
      var playersArray = new object[a_element_count];
      Array.Copy(a_players, playersArray, a_element_count);
      var s8 = new object[] { playersArray };
      // Last field sent. The outcome of each of these nine sends is ignored.
      Send(s8, 480025129246626026UL, 210UL, 1UL, (a, e) => {});
    }

    public void standbyroom_game_start_count_down(ulong a_countdown_start, ulong a_countdown_end)
    {
      // Forwards start and end with a discard callback.
      standbyroom_game_start_count_down(a_countdown_start, a_countdown_end, (b_countdown_start, b_countdown_end, ar, e) => {});
    }

    public void standbyroom_game_start_count_down(ulong a_countdown_start, ulong a_countdown_end, Action<ulong, ulong, IAsyncResult, Exception> f)
    {
      // Start and end are boxed as ulongs in that order. Nothing checks that start comes before
      // end.
      var s = new object[] { (new Func<ulong, object>(x => BoxerTags.Box(BoxerTag<ulong>.Tag, x)))(a_countdown_start), (new Func<ulong, object>(x => BoxerTags.Box(BoxerTag<ulong>.Tag, x)))(a_countdown_end) };
      Send(s, 728481875603221825UL, 210UL, 1UL, (a, e) => {
        f(a_countdown_start, a_countdown_end, a, e); });
    }

    public void Sendstandbyroom_game_start_count_down(ulong a_countdown_start, ulong a_countdown_end)
    {
      standbyroom_game_start_count_down(a_countdown_start, a_countdown_end);
    }

    public void Sendstandbyroom_game_start_count_down(ulong a_countdown_start, ulong a_countdown_end, Action<ulong, ulong, IAsyncResult, Exception> f)
    {
      standbyroom_game_start_count_down(a_countdown_start, a_countdown_end, f);
    }

    /// <summary>
    /// Makes two sends: first all start values, then all end values, each a prefix of
    /// a_element_count items.
    /// </summary>
    public void Sendstandbyroom_game_start_count_down(object[] a_countdown_start, object[] a_countdown_end, uint a_element_count)
    {
      var countdown_startArray = new object[a_element_count];
      Array.Copy(a_countdown_start, countdown_startArray, a_element_count);
      var s0 = new object[] { countdown_startArray };
      Send(s0, 728481875603221825UL, 210UL, 1UL, (a, e) => {});
      var countdown_endArray = new object[a_element_count];
      Array.Copy(a_countdown_end, countdown_endArray, a_element_count);
      var s1 = new object[] { countdown_endArray };
      // A too-short a_countdown_end throws here only after the start values have been sent.
      Send(s1, 728481875603221825UL, 210UL, 1UL, (a, e) => {});
    }

    public void pvp_failure_starting(uint a_result)
    {
      pvp_failure_starting(a_result, (b_result, ar, e) => {});
    }

    public void pvp_failure_starting(uint a_result, Action<uint, IAsyncResult, Exception> f)
    {
      // Single-entry payload holding the uint result boxed with BoxerTag<uint>.Tag, sent under
      // this message's own constant.
      var s = new object[] { (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_result) };
      Send(s, 110632777582671874UL, 210UL, 1UL, (a, e) => {
        f(a_result, a, e); });
    }

    public void Sendpvp_failure_starting(uint a_result)
    {
      pvp_failure_starting(a_result);
    }

    public void Sendpvp_failure_starting(uint a_result, Action<uint, IAsyncResult, Exception> f)
    {
      pvp_failure_starting(a_result, f);
    }

    /// <summary>
    /// One field, so one prefix copy and one Send with no callback.
    /// </summary>
    public void Sendpvp_failure_starting(object[] a_result, uint a_element_count)
    {
      var resultArray = new object[a_element_count];
      Array.Copy(a_result, resultArray, a_element_count);
      var s0 = new object[] { resultArray };
      Send(s0, 110632777582671874UL, 210UL, 1UL, (a, e) => {});
    }

    public void response_fishing_start(uint a_result, fishing_detail_struct a_fishingdetail)
    {
      response_fishing_start(a_result, a_fishingdetail, (b_result, b_fishingdetail, ar, e) => {});
    }

    public void response_fishing_start(uint a_result, fishing_detail_struct a_fishingdetail, Action<uint, fishing_detail_struct, IAsyncResult, Exception> f)
    {
      // Two entries: first the uint result, then the fishing detail boxed by
      // fishing_detail_structExtensions.Box.
      var s = new object[] { (new Func<uint, object>(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_result), (new Func<fishing_detail_struct, object>(x => fishing_detail_structExtensions.Box(BoxerTag<fishing_detail_struct>.Tag, x)))(a_fishingdetail) };
      Send(s, 545945520555819420UL, 210UL, 1UL, (a, e) => {
        // f receives the same a_result and a_fishingdetail values passed in, plus Send's
        // IAsyncResult and Exception.
        f(a_result, a_fishingdetail, a, e); });
    }

    public void Sendresponse_fishing_start(uint a_result, fishing_detail_struct a_fishingdetail)
    {
      response_fishing_start(a_result, a_fishingdetail);
    }

    public void Sendresponse_fishing_start(uint a_result, fishing_detail_struct a_fishingdetail, Action<uint, fishing_detail_struct, IAsyncResult, Exception> f)
    {
      response_fishing_start(a_result, a_fishingdetail, f);
    }

    /// <summary>
    /// Sends results and details as two separate messages, in that order. Example: with
    /// a_element_count = 1, a_result = {r} and a_fishingdetail = {d}, the first payload is { [r] }
    /// and the second is { [d] }.
    /// </summary>
    public void Sendresponse_fishing_start(object[] a_result, object[] a_fishingdetail, uint a_element_count)
    {
      var resultArray = new object[a_element_count];
      Array.Copy(a_result, resultArray, a_element_count);
      var s0 = new object[] { resultArray };
      Send(s0, 545945520555819420UL, 210UL, 1UL, (a, e) => {});
      var fishingdetailArray = new object[a_element_count];
      Array.Copy(a_fishingdetail, fishingdetailArray, a_element_count);
      var s1 = new object[] { fishingdetailArray };
      // If a_fishingdetail is shorter than a_element_count, the copy above throws after the result
      // array has already been sent.
      Send(s1, 545945520555819420UL, 210UL, 1UL, (a, e) => {});
    }
  }
}
