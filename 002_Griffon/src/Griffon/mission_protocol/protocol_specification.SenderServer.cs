/*
 * Builds outgoing messages and hands them to the inherited Send, with one region per message. Each
 * message has a typed overload that boxes every argument through BoxerTag, or through
 * BoxerTags.Extend for arrays, and passes them in parameter order together with that message's own
 * ulong constant, the values 210 and 1, and a completion callback. A shorter overload supplies a
 * do-nothing callback, and the Send-prefixed methods only forward to these. Most messages also
 * have an object[] overload that trims each pre-boxed argument array to a given count and sends
 * each one in its own Send call. The class declares no fields, so every call here depends only on
 * its arguments and on Send.
 */
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
    public partial class SenderServer :
        Griffon.Lorlavik.SenderBase
    {
        
		#region methodcontent
		#region send1 broadcast_vectortargets_notify
        /// <summary>
        /// Passes an empty lambda as the callback so that every send goes through the single
        /// overload that calls Send; callers who ignore completion need not write one.
        /// </summary>
        public void broadcast_vectortargets_notify(vectortarget_struct[] a_targets) {
            broadcast_vectortargets_notify(a_targets, (b_targets, ar, e) => {});
        }
        /// <summary>
        /// The callback gets back the exact targets array reference given here, plus the
        /// IAsyncResult and Exception that Send reports, so one handler can serve several sends and
        /// still tell which payload finished.
        /// </summary>
        public void broadcast_vectortargets_notify(vectortarget_struct[] a_targets, System.Action<vectortarget_struct[], System.IAsyncResult, System.Exception> f) {
            // The array is boxed as one payload slot: Extend is built from the per-element
            // BoxerTag box function and then invoked on the whole array. The ulong constant is the
            // identifier shared by every overload in this region, and the closure adapts Send's
            // two-argument callback to the three-argument f.
            Send(new object[] { BoxerTags.Extend<vectortarget_struct>(x=>BoxerTag<vectortarget_struct>.Tag.Box(x)).Invoke(a_targets) }, 718810941553365120UL, 210, 1, (ar, e) => f(a_targets, ar, e));
        }
        /// <summary>
        /// Plain forwarder kept for callers that use the Send-prefixed naming; its behaviour is
        /// identical to the unprefixed method.
        /// </summary>
        public void Sendbroadcast_vectortargets_notify(vectortarget_struct[] a_targets) {
            broadcast_vectortargets_notify(a_targets);
        }
        /// <summary>
        /// Forwards the caller's callback unchanged, so the completion contract is the same as the
        /// unprefixed overload's.
        /// </summary>
        public void Sendbroadcast_vectortargets_notify(vectortarget_struct[] a_targets, System.Action<vectortarget_struct[], System.IAsyncResult, System.Exception> f) {
            broadcast_vectortargets_notify(a_targets, f);
        }
        /// <summary>
        /// Takes elements that are already objects plus an explicit count, for callers whose buffer
        /// may be longer than the data it holds. No per-element boxing is applied here, so the
        /// elements go to Send as given.
        /// </summary>
        public void Sendbroadcast_vectortargets_notify(object[] a_targets, uint a_element_count) {
            // Copies only the first a_element_count items into an exactly sized array. For
            // example, a 5-slot buffer with a count of 2 yields a 2-element array, and a count of
            // 0 yields an empty array. Array.Copy throws ArgumentNullException if a_targets is
            // null and ArgumentException if it holds fewer items than the count, and nothing is
            // sent in either case.
            var a_targets__object_to_list = new object[a_element_count]; System.Array.Copy(a_targets, a_targets__object_to_list, a_element_count);
            // Uses the same identifier, 210 and 1 as the typed overload, but with a do-nothing
            // callback, because this overload takes no callback from its caller.
            Send(new object[] { a_targets__object_to_list }, 718810941553365120UL, 210, 1, (ar, e) => {});
        }
		#endregion
		#region send1 chat_standbyroom_initialize
        /// <summary>
        /// Convenience overload with a no-op callback. All five arguments are forwarded in the same
        /// order.
        /// </summary>
        public void chat_standbyroom_initialize(uint a_channelid, uint a_selfobjectid, backgroundparam_struct a_background, chatroomcharacterinformation[] a_players, guilditem_trophy_struct[] a_monument) {
            chat_standbyroom_initialize(a_channelid, a_selfobjectid, a_background, a_players, a_monument, (b_channelid, b_selfobjectid, b_background, b_players, b_monument, ar, e) => {});
        }
        /// <summary>
        /// The callback's type parameters mirror the five inputs in order, followed by IAsyncResult
        /// and Exception, and the closure returns the caller's own values rather than the boxed
        /// copies.
        /// </summary>
        public void chat_standbyroom_initialize(uint a_channelid, uint a_selfobjectid, backgroundparam_struct a_background, chatroomcharacterinformation[] a_players, guilditem_trophy_struct[] a_monument, System.Action<uint, uint, backgroundparam_struct, chatroomcharacterinformation[], guilditem_trophy_struct[], System.IAsyncResult, System.Exception> f) {
            // Scalars and the background struct are boxed one by one, while players and monument
            // are each boxed element-wise into a single slot, so Send receives exactly five slots.
            // Changing their order changes which slot each value occupies in the payload.
            Send(new object[] { BoxerTag<uint>.Tag.Box(a_channelid), BoxerTag<uint>.Tag.Box(a_selfobjectid), BoxerTag<backgroundparam_struct>.Tag.Box(a_background), BoxerTags.Extend<chatroomcharacterinformation>(x=>BoxerTag<chatroomcharacterinformation>.Tag.Box(x)).Invoke(a_players), BoxerTags.Extend<guilditem_trophy_struct>(x=>BoxerTag<guilditem_trophy_struct>.Tag.Box(x)).Invoke(a_monument) }, 987358342654368281UL, 210, 1, (ar, e) => f(a_channelid, a_selfobjectid, a_background, a_players, a_monument, ar, e));
        }
        /// <summary>
        /// Forwarder with no callback. It reaches Send through the no-op-callback overload.
        /// </summary>
        public void Sendchat_standbyroom_initialize(uint a_channelid, uint a_selfobjectid, backgroundparam_struct a_background, chatroomcharacterinformation[] a_players, guilditem_trophy_struct[] a_monument) {
            chat_standbyroom_initialize(a_channelid, a_selfobjectid, a_background, a_players, a_monument);
        }
        /// <summary>
        /// Forwarder that keeps the caller's callback; its behaviour matches the unprefixed
        /// callback overload.
        /// </summary>
        public void Sendchat_standbyroom_initialize(uint a_channelid, uint a_selfobjectid, backgroundparam_struct a_background, chatroomcharacterinformation[] a_players, guilditem_trophy_struct[] a_monument, System.Action<uint, uint, backgroundparam_struct, chatroomcharacterinformation[], guilditem_trophy_struct[], System.IAsyncResult, System.Exception> f) {
            chat_standbyroom_initialize(a_channelid, a_selfobjectid, a_background, a_players, a_monument, f);
        }
        /// <summary>
        /// A single a_element_count governs all five arrays, so each must hold at least that many
        /// items. For example, with a count of 3 and a 2-item a_players, the copy for players
        /// throws. By then the first three Send calls, for channelid, selfobjectid and background,
        /// have already been made.
        /// </summary>
        public void Sendchat_standbyroom_initialize(object[] a_channelid, object[] a_selfobjectid, object[] a_background, object[] a_players, object[] a_monument, uint a_element_count) {
            // The trimming step is repeated for each parameter. Every array gets its own fresh
            // copy, so later changes the caller makes to its buffers do not reach the copies
            // passed to Send.
            var a_channelid__object_to_list = new object[a_element_count]; System.Array.Copy(a_channelid, a_channelid__object_to_list, a_element_count);
            // Each trimmed array is sent in a separate Send call under the region's identifier, in
            // parameter order. Its completion is discarded, because this overload exposes no
            // callback.
            Send(new object[] { a_channelid__object_to_list }, 987358342654368281UL, 210, 1, (ar, e) => {});
            var a_selfobjectid__object_to_list = new object[a_element_count]; System.Array.Copy(a_selfobjectid, a_selfobjectid__object_to_list, a_element_count);
            Send(new object[] { a_selfobjectid__object_to_list }, 987358342654368281UL, 210, 1, (ar, e) => {});
            var a_background__object_to_list = new object[a_element_count]; System.Array.Copy(a_background, a_background__object_to_list, a_element_count);
            Send(new object[] { a_background__object_to_list }, 987358342654368281UL, 210, 1, (ar, e) => {});
            var a_players__object_to_list = new object[a_element_count]; System.Array.Copy(a_players, a_players__object_to_list, a_element_count);
            Send(new object[] { a_players__object_to_list }, 987358342654368281UL, 210, 1, (ar, e) => {});
            var a_monument__object_to_list = new object[a_element_count]; System.Array.Copy(a_monument, a_monument__object_to_list, a_element_count);
            Send(new object[] { a_monument__object_to_list }, 987358342654368281UL, 210, 1, (ar, e) => {});
        }
		#endregion
		#region send1 response_respawn
        /// <summary>
        /// Fills in a no-op callback. The argument order is respwawncharacter, resetposition,
        /// practitioner, which matches the payload slot order.
        /// </summary>
        public void response_respawn(playerinformation a_respwawncharacter, uint a_resetposition, respawn_practitioner_struct a_practitioner) {
            response_respawn(a_respwawncharacter, a_resetposition, a_practitioner, (b_respwawncharacter, b_resetposition, b_practitioner, ar, e) => {});
        }
        /// <summary>
        /// Boxes the two structs and the uint individually into three slots. The closure returns
        /// the original three arguments to f together with Send's IAsyncResult and Exception.
        /// </summary>
        public void response_respawn(playerinformation a_respwawncharacter, uint a_resetposition, respawn_practitioner_struct a_practitioner, System.Action<playerinformation, uint, respawn_practitioner_struct, System.IAsyncResult, System.Exception> f) {
            Send(new object[] { BoxerTag<playerinformation>.Tag.Box(a_respwawncharacter), BoxerTag<uint>.Tag.Box(a_resetposition), BoxerTag<respawn_practitioner_struct>.Tag.Box(a_practitioner) }, 886032063902962770UL, 210, 1, (ar, e) => f(a_respwawncharacter, a_resetposition, a_practitioner, ar, e));
        }
        /// <summary>
        /// Forwarder with no callback, identical in effect to the unprefixed two-step path.
        /// </summary>
        public void Sendresponse_respawn(playerinformation a_respwawncharacter, uint a_resetposition, respawn_practitioner_struct a_practitioner) {
            response_respawn(a_respwawncharacter, a_resetposition, a_practitioner);
        }
        /// <summary>
        /// Forwarder that passes the caller's callback through untouched.
        /// </summary>
        public void Sendresponse_respawn(playerinformation a_respwawncharacter, uint a_resetposition, respawn_practitioner_struct a_practitioner, System.Action<playerinformation, uint, respawn_practitioner_struct, System.IAsyncResult, System.Exception> f) {
            response_respawn(a_respwawncharacter, a_resetposition, a_practitioner, f);
        }
        /// <summary>
        /// Trims and sends each of the three arrays in turn, with the same count rule and exception
        /// behaviour as the other object[] overloads. A failing copy stops the later sends but not
        /// the earlier ones.
        /// </summary>
        public void Sendresponse_respawn(object[] a_respwawncharacter, object[] a_resetposition, object[] a_practitioner, uint a_element_count) {
            var a_respwawncharacter__object_to_list = new object[a_element_count]; System.Array.Copy(a_respwawncharacter, a_respwawncharacter__object_to_list, a_element_count);
            Send(new object[] { a_respwawncharacter__object_to_list }, 886032063902962770UL, 210, 1, (ar, e) => {});
            var a_resetposition__object_to_list = new object[a_element_count]; System.Array.Copy(a_resetposition, a_resetposition__object_to_list, a_element_count);
            Send(new object[] { a_resetposition__object_to_list }, 886032063902962770UL, 210, 1, (ar, e) => {});
            var a_practitioner__object_to_list = new object[a_element_count]; System.Array.Copy(a_practitioner, a_practitioner__object_to_list, a_element_count);
            Send(new object[] { a_practitioner__object_to_list }, 886032063902962770UL, 210, 1, (ar, e) => {});
        }
		#endregion
		#region send1 pve_stage_initialize
        /// <summary>
        /// No-op-callback entry point for the ten-argument message. Each argument keeps its
        /// position when passed on.
        /// </summary>
        public void pve_stage_initialize(uint a_objectid, questid_struct a_questid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids) {
            pve_stage_initialize(a_objectid, a_questid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids, (b_objectid, b_questid, b_selfteamid, b_onstageid, b_grade, b_leftteam, b_rightteam, b_eventlocs, b_stageid, b_npcmasterids, ar, e) => {});
        }
        /// <summary>
        /// The callback signature lists all ten inputs in order, then IAsyncResult and Exception,
        /// and f receives the values exactly as passed in.
        /// </summary>
        public void pve_stage_initialize(uint a_objectid, questid_struct a_questid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids, System.Action<uint, questid_struct, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[], System.IAsyncResult, System.Exception> f) {
            // Builds a ten-slot payload. The first seven values, including the quest id struct and
            // both team structs, are boxed individually, while eventlocs, stageid and npcmasterids
            // are each boxed element-wise into one slot apiece. The uint array goes through
            // Extend<uint> like the struct arrays, so element types do not change how arrays are
            // handled.
            Send(new object[] { BoxerTag<uint>.Tag.Box(a_objectid), BoxerTag<questid_struct>.Tag.Box(a_questid), BoxerTag<uint>.Tag.Box(a_selfteamid), BoxerTag<uint>.Tag.Box(a_onstageid), BoxerTag<uint>.Tag.Box(a_grade), BoxerTag<teaminformation>.Tag.Box(a_leftteam), BoxerTag<teaminformation>.Tag.Box(a_rightteam), BoxerTags.Extend<eventlocation>(x=>BoxerTag<eventlocation>.Tag.Box(x)).Invoke(a_eventlocs), BoxerTags.Extend<stage_information>(x=>BoxerTag<stage_information>.Tag.Box(x)).Invoke(a_stageid), BoxerTags.Extend<uint>(x=>BoxerTag<uint>.Tag.Box(x)).Invoke(a_npcmasterids) }, 792247114448102698UL, 210, 1, (ar, e) => f(a_objectid, a_questid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids, ar, e));
        }
        /// <summary>
        /// Forwarder with no callback.
        /// </summary>
        public void Sendpve_stage_initialize(uint a_objectid, questid_struct a_questid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids) {
            pve_stage_initialize(a_objectid, a_questid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids);
        }
        /// <summary>
        /// Forwarder that keeps the callback.
        /// </summary>
        public void Sendpve_stage_initialize(uint a_objectid, questid_struct a_questid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids, System.Action<uint, questid_struct, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[], System.IAsyncResult, System.Exception> f) {
            pve_stage_initialize(a_objectid, a_questid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids, f);
        }
        /// <summary>
        /// Up to ten Send calls are made, one per parameter, each after trimming that parameter's
        /// array to a_element_count. A null or short array throws at its copy, after the sends for
        /// the parameters before it.
        /// </summary>
        public void Sendpve_stage_initialize(object[] a_objectid, object[] a_questid, object[] a_selfteamid, object[] a_onstageid, object[] a_grade, object[] a_leftteam, object[] a_rightteam, object[] a_eventlocs, object[] a_stageid, object[] a_npcmasterids, uint a_element_count) {
            // Exact-length copies are made here and for each later parameter, so a larger reusable
            // buffer can be passed without its unused tail being sent.
            var a_objectid__object_to_list = new object[a_element_count]; System.Array.Copy(a_objectid, a_objectid__object_to_list, a_element_count);
            Send(new object[] { a_objectid__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_questid__object_to_list = new object[a_element_count]; System.Array.Copy(a_questid, a_questid__object_to_list, a_element_count);
            Send(new object[] { a_questid__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_selfteamid__object_to_list = new object[a_element_count]; System.Array.Copy(a_selfteamid, a_selfteamid__object_to_list, a_element_count);
            Send(new object[] { a_selfteamid__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_onstageid__object_to_list = new object[a_element_count]; System.Array.Copy(a_onstageid, a_onstageid__object_to_list, a_element_count);
            Send(new object[] { a_onstageid__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_grade__object_to_list = new object[a_element_count]; System.Array.Copy(a_grade, a_grade__object_to_list, a_element_count);
            Send(new object[] { a_grade__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_leftteam__object_to_list = new object[a_element_count]; System.Array.Copy(a_leftteam, a_leftteam__object_to_list, a_element_count);
            Send(new object[] { a_leftteam__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_rightteam__object_to_list = new object[a_element_count]; System.Array.Copy(a_rightteam, a_rightteam__object_to_list, a_element_count);
            Send(new object[] { a_rightteam__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_eventlocs__object_to_list = new object[a_element_count]; System.Array.Copy(a_eventlocs, a_eventlocs__object_to_list, a_element_count);
            Send(new object[] { a_eventlocs__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_stageid__object_to_list = new object[a_element_count]; System.Array.Copy(a_stageid, a_stageid__object_to_list, a_element_count);
            Send(new object[] { a_stageid__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
            var a_npcmasterids__object_to_list = new object[a_element_count]; System.Array.Copy(a_npcmasterids, a_npcmasterids__object_to_list, a_element_count);
            Send(new object[] { a_npcmasterids__object_to_list }, 792247114448102698UL, 210, 1, (ar, e) => {});
        }
		#endregion
		#region send1 mockbattle_stage_initialize
        /// <summary>
        /// Same shape as the pve message but without a quest id, so it has nine arguments. The
        /// no-op callback is supplied here.
        /// </summary>
        public void mockbattle_stage_initialize(uint a_objectid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids) {
            mockbattle_stage_initialize(a_objectid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids, (b_objectid, b_selfteamid, b_onstageid, b_grade, b_leftteam, b_rightteam, b_eventlocs, b_stageid, b_npcmasterids, ar, e) => {});
        }
        /// <summary>
        /// Callback parameters follow the nine inputs in order, and the closure returns the
        /// original values, not the boxed ones.
        /// </summary>
        public void mockbattle_stage_initialize(uint a_objectid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids, System.Action<uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[], System.IAsyncResult, System.Exception> f) {
            // Nine slots: six values boxed individually, then three arrays each boxed element-wise
            // into one slot. The payload differs from the pve one only by the missing questid slot
            // and the region's own identifier.
            Send(new object[] { BoxerTag<uint>.Tag.Box(a_objectid), BoxerTag<uint>.Tag.Box(a_selfteamid), BoxerTag<uint>.Tag.Box(a_onstageid), BoxerTag<uint>.Tag.Box(a_grade), BoxerTag<teaminformation>.Tag.Box(a_leftteam), BoxerTag<teaminformation>.Tag.Box(a_rightteam), BoxerTags.Extend<eventlocation>(x=>BoxerTag<eventlocation>.Tag.Box(x)).Invoke(a_eventlocs), BoxerTags.Extend<stage_information>(x=>BoxerTag<stage_information>.Tag.Box(x)).Invoke(a_stageid), BoxerTags.Extend<uint>(x=>BoxerTag<uint>.Tag.Box(x)).Invoke(a_npcmasterids) }, 563388879935269488UL, 210, 1, (ar, e) => f(a_objectid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids, ar, e));
        }
        /// <summary>
        /// Forwarder with no callback.
        /// </summary>
        public void Sendmockbattle_stage_initialize(uint a_objectid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids) {
            mockbattle_stage_initialize(a_objectid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids);
        }
        /// <summary>
        /// Forwarder that passes the callback through.
        /// </summary>
        public void Sendmockbattle_stage_initialize(uint a_objectid, uint a_selfteamid, uint a_onstageid, uint a_grade, teaminformation a_leftteam, teaminformation a_rightteam, eventlocation[] a_eventlocs, stage_information[] a_stageid, uint[] a_npcmasterids, System.Action<uint, uint, uint, uint, teaminformation, teaminformation, eventlocation[], stage_information[], uint[], System.IAsyncResult, System.Exception> f) {
            mockbattle_stage_initialize(a_objectid, a_selfteamid, a_onstageid, a_grade, a_leftteam, a_rightteam, a_eventlocs, a_stageid, a_npcmasterids, f);
        }
        /// <summary>
        /// Nine trimmed arrays are sent one after another under this region's identifier, and all
        /// of them share the single a_element_count.
        /// </summary>
        public void Sendmockbattle_stage_initialize(object[] a_objectid, object[] a_selfteamid, object[] a_onstageid, object[] a_grade, object[] a_leftteam, object[] a_rightteam, object[] a_eventlocs, object[] a_stageid, object[] a_npcmasterids, uint a_element_count) {
            // The same per-parameter copy then send pair repeats for every argument. Array.Copy
            // accepts the uint count through its long-length overload.
            var a_objectid__object_to_list = new object[a_element_count]; System.Array.Copy(a_objectid, a_objectid__object_to_list, a_element_count);
            Send(new object[] { a_objectid__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_selfteamid__object_to_list = new object[a_element_count]; System.Array.Copy(a_selfteamid, a_selfteamid__object_to_list, a_element_count);
            Send(new object[] { a_selfteamid__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_onstageid__object_to_list = new object[a_element_count]; System.Array.Copy(a_onstageid, a_onstageid__object_to_list, a_element_count);
            Send(new object[] { a_onstageid__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_grade__object_to_list = new object[a_element_count]; System.Array.Copy(a_grade, a_grade__object_to_list, a_element_count);
            Send(new object[] { a_grade__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_leftteam__object_to_list = new object[a_element_count]; System.Array.Copy(a_leftteam, a_leftteam__object_to_list, a_element_count);
            Send(new object[] { a_leftteam__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_rightteam__object_to_list = new object[a_element_count]; System.Array.Copy(a_rightteam, a_rightteam__object_to_list, a_element_count);
            Send(new object[] { a_rightteam__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_eventlocs__object_to_list = new object[a_element_count]; System.Array.Copy(a_eventlocs, a_eventlocs__object_to_list, a_element_count);
            Send(new object[] { a_eventlocs__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_stageid__object_to_list = new object[a_element_count]; System.Array.Copy(a_stageid, a_stageid__object_to_list, a_element_count);
            Send(new object[] { a_stageid__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
            var a_npcmasterids__object_to_list = new object[a_element_count]; System.Array.Copy(a_npcmasterids, a_npcmasterids__object_to_list, a_element_count);
            Send(new object[] { a_npcmasterids__object_to_list }, 563388879935269488UL, 210, 1, (ar, e) => {});
        }
		#endregion
		#region send1 standbyroom_game_start
        /// <summary>
        /// Four ulong values and one string, sent with a no-op callback. The string is boxed
        /// through BoxerTag&lt;string&gt; like the numeric values.
        /// </summary>
        public void standbyroom_game_start(ulong a_queststart_time, ulong a_questend_time, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime) {
            standbyroom_game_start(a_queststart_time, a_questend_time, a_eventtscriptname, a_eventstarttime, a_eventendtime, (b_queststart_time, b_questend_time, b_eventtscriptname, b_eventstarttime, b_eventendtime, ar, e) => {});
        }
        /// <summary>
        /// The callback receives the five original arguments followed by IAsyncResult and
        /// Exception.
        /// </summary>
        public void standbyroom_game_start(ulong a_queststart_time, ulong a_questend_time, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime, System.Action<ulong, ulong, string, ulong, ulong, System.IAsyncResult, System.Exception> f) {
            // Five individually boxed slots in parameter order, sent under this region's
            // identifier, with 210 and 1 as in every other message here.
            Send(new object[] { BoxerTag<ulong>.Tag.Box(a_queststart_time), BoxerTag<ulong>.Tag.Box(a_questend_time), BoxerTag<string>.Tag.Box(a_eventtscriptname), BoxerTag<ulong>.Tag.Box(a_eventstarttime), BoxerTag<ulong>.Tag.Box(a_eventendtime) }, 691965503780230824UL, 210, 1, (ar, e) => f(a_queststart_time, a_questend_time, a_eventtscriptname, a_eventstarttime, a_eventendtime, ar, e));
        }
        /// <summary>
        /// The only Send-prefixed method for this message. It forwards to the no-callback overload,
        /// so a caller who needs completion must call the unprefixed callback overload directly.
        /// </summary>
        public void Sendstandbyroom_game_start(ulong a_queststart_time, ulong a_questend_time, string a_eventtscriptname, ulong a_eventstarttime, ulong a_eventendtime) {
            standbyroom_game_start(a_queststart_time, a_questend_time, a_eventtscriptname, a_eventstarttime, a_eventendtime);
        }
		#endregion
		#region sendfolder
		#endregion
		#endregion
    }

}
