/*
 * Packs outgoing server messages into calls to the base class's Send, and each message kind that
 * calls Send here uses one numeric identifier across all its overloads, plus the trailing values
 * 210 and 1. For a typed message, the overload without a callback passes a do-nothing lambda to
 * the callback overload. That overload boxes every argument, in parameter order, into one object
 * array, calls Send once, and on completion hands the caller's own unboxed arguments back with the
 * IAsyncResult and Exception. The Send-prefixed typed overloads only forward to these. The
 * object-array overloads work differently: for each field they copy the first a_element_count
 * items and issue a separate Send, in parameter order, whose outcome is ignored.
 */
namespace Griffon.mission_protocol
{
using System;
using Griffon.Lorlavik;
using Griffon;

public partial class SenderServer : SenderBase
{
    /// <summary>
    /// Sends the nine fields as nine separate messages that all carry the same identifier, in the
    /// order self, host, quest, room status, slot details, background, start button, share limit
    /// time, players. Each field array must hold at least a_element_count items. Nothing checks
    /// that the arrays have equal lengths, and only the first a_element_count items of each are
    /// used. If any copy throws, the fields before it have already gone to Send and the ones after
    /// it never do.
    /// </summary>
    public void Sendsharequest_standbyroom_initialize(
        object[] a_selfobjectid,
        object[] a_hostobjectid,
        object[] a_questid,
        object[] a_room_status,
        object[] a_slotdetails,
        object[] a_background,
        object[] a_startbuttonstatus,
        object[] a_share_limit_time,
        object[] a_players,
        uint a_element_count)
    {
        {
            // self_objectid
            object[] empty670121f0e1c143399a77ac517538db42 = new object[(uint)a_element_count];
            // Copies items 0 through a_element_count minus 1. With a count of 3 and a five-item
            // source, items 3 and 4 are left out. With a count of 0, an empty array is sent. A
            // null source, or one shorter than the count, makes Array.Copy throw before this field
            // reaches Send.
            System.Array.Copy(a_selfobjectid, empty670121f0e1c143399a77ac517538db42, (long)a_element_count);
            // Wraps the copied array as the only argument, so Send receives one object whose value
            // is the whole field array rather than the items spread out as separate arguments.
            object[] args4ccb80a1cd1e4645896876c67fd84d19 = new object[]
            {
                empty670121f0e1c143399a77ac517538db42
            };
            // Both the IAsyncResult and the Exception are dropped here, so any failure reported
            // for this field never reaches the caller of this method.
            Send(args4ccb80a1cd1e4645896876c67fd84d19, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // host_objectid
            object[] empty517ef566d5aa432c854125349de9053f = new object[(uint)a_element_count];
            // The copy is a fresh array, so replacing slots in a_hostobjectid after this call does
            // not change what was handed to Send. The objects inside are still shared with the
            // caller, because Array.Copy copies references.
            System.Array.Copy(a_hostobjectid, empty517ef566d5aa432c854125349de9053f, (long)a_element_count);
            object[] argsc5e0e0f5b9464057ac1e764eb01ded8c = new object[]
            {
                empty517ef566d5aa432c854125349de9053f
            };
            // Nothing in these arguments names the field. Within this method, the order of the
            // blocks is the only thing that decides which field goes out in which message, so
            // reordering them changes the sequence the receiver gets.
            Send(argsc5e0e0f5b9464057ac1e764eb01ded8c, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // questid
            object[] emptyaef10a7fa2f54a968a4b04c1b9105f93 = new object[(uint)a_element_count];
            System.Array.Copy(a_questid, emptyaef10a7fa2f54a968a4b04c1b9105f93, (long)a_element_count);
            object[] args0b78fec4e9d24b16a926e4f555d029ee = new object[]
            {
                emptyaef10a7fa2f54a968a4b04c1b9105f93
            };
            Send(args0b78fec4e9d24b16a926e4f555d029ee, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // room_status
            object[] empty826953c65ff84d0da127e3d61a3788b6 = new object[(uint)a_element_count];
            // Worked case: with a_element_count 2 and a_room_status holding A, B, C, the copy is
            // A, B and that two-item array is sent alone.
            System.Array.Copy(a_room_status, empty826953c65ff84d0da127e3d61a3788b6, (long)a_element_count);
            object[] args719108c2646741979fb40b3521208cd4 = new object[]
            {
                empty826953c65ff84d0da127e3d61a3788b6
            };
            Send(args719108c2646741979fb40b3521208cd4, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // slotdetails
            object[] empty4a74e08956ad4750a1bc4407ff2dbecb = new object[(uint)a_element_count];
            // On this path the slot details are plain objects, and none of the per-item boxing
            // used by the typed overloads is applied. The items go to Send exactly as the caller
            // supplied them.
            System.Array.Copy(a_slotdetails, empty4a74e08956ad4750a1bc4407ff2dbecb, (long)a_element_count);
            object[] argsc6e7510917524736bf40fe52e9f3781f = new object[]
            {
                empty4a74e08956ad4750a1bc4407ff2dbecb
            };
            Send(argsc6e7510917524736bf40fe52e9f3781f, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // background
            object[] emptyfd45fa52da4f4e509a267b39f8f44388 = new object[(uint)a_element_count];
            System.Array.Copy(a_background, emptyfd45fa52da4f4e509a267b39f8f44388, (long)a_element_count);
            object[] argsf4b1e4af46e848aea9b5567b4796ac71 = new object[]
            {
                emptyfd45fa52da4f4e509a267b39f8f44388
            };
            Send(argsf4b1e4af46e848aea9b5567b4796ac71, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // startbuttonstatus
            object[] empty59b8bb1f6fc74ab585e32e36147c7e5d = new object[(uint)a_element_count];
            System.Array.Copy(a_startbuttonstatus, empty59b8bb1f6fc74ab585e32e36147c7e5d, (long)a_element_count);
            object[] argsa5968ca1e6474584b16b42bbe7bf3ea5 = new object[]
            {
                empty59b8bb1f6fc74ab585e32e36147c7e5d
            };
            Send(argsa5968ca1e6474584b16b42bbe7bf3ea5, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // share_limit_time
            object[] empty1f67f4929d1e46addcfeb37aa2fa2e7a = new object[(uint)a_element_count];
            // share_limit_time appears only in this method's field list. The pve variant below has
            // a team field in this position of the list instead.
            System.Array.Copy(a_share_limit_time, empty1f67f4929d1e46addcfeb37aa2fa2e7a, (long)a_element_count);
            object[] args1ad9a18358ec4ccb39aac6658c10483d = new object[]
            {
                empty1f67f4929d1e46addcfeb37aa2fa2e7a
            };
            Send(args1ad9a18358ec4ccb39aac6658c10483d, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // players
            object[] empty88012afdcd1d4c008b7190b3e081850f = new object[(uint)a_element_count];
            // Players are copied and sent last, so a throw from any earlier Array.Copy means this
            // block never runs.
            System.Array.Copy(a_players, empty88012afdcd1d4c008b7190b3e081850f, (long)a_element_count);
            object[] args48381a3aa74d4ee78400e708b3fe6e44 = new object[]
            {
                empty88012afdcd1d4c008b7190b3e081850f
            };
            // The method returns nothing, so the caller learns none of the nine outcomes.
            Send(args48381a3aa74d4ee78400e708b3fe6e44, 1065280530629210837UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
    }
    /// <summary>
    /// Gives callers that do not need completion the same boxing and single Send as the callback
    /// overload, by supplying a lambda that ignores all eleven values.
    /// </summary>
    public void pve_standbyroom_initialize(
        uint a_selfobjectid,
        uint a_hostobjectid,
        questid_struct a_questid,
        teaminformation a_team,
        uint a_room_status,
        roomslotdetail_struct[] a_slotdetails,
        backgroundparam_struct a_background,
        uint a_startbuttonstatus,
        playerinformation[] a_players)
    {
        // The discarding lambda's parameter types must match, one for one, the eleven-type Action
        // that the callback overload takes: nine message values, then IAsyncResult and Exception.
        pve_standbyroom_initialize(
            a_selfobjectid,
            a_hostobjectid,
            a_questid,
            a_team,
            a_room_status,
            a_slotdetails,
            a_background,
            a_startbuttonstatus,
            a_players,
            (uint _0, uint _1, questid_struct _2, teaminformation _3, uint _4, roomslotdetail_struct[] _5, backgroundparam_struct _6, uint _7, playerinformation[] _8, IAsyncResult ar, Exception e) => {  });
    }
    /// <summary>
    /// Builds the boxed argument list, sends it in one call, and routes the completion to f
    /// together with the values passed in here.
    /// </summary>
    public void pve_standbyroom_initialize(
        uint a_selfobjectid,
        uint a_hostobjectid,
        questid_struct a_questid,
        teaminformation a_team,
        uint a_room_status,
        roomslotdetail_struct[] a_slotdetails,
        backgroundparam_struct a_background,
        uint a_startbuttonstatus,
        playerinformation[] a_players,
        Action<uint, uint, questid_struct, teaminformation, uint, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[], IAsyncResult, Exception> f)
    {
        // One slot per parameter in declaration order, nine in all. The uint values go through
        // BoxerTags.Box with the uint tag, single structures go through their own Extensions.Box
        // with their type's tag, and arrays go through BoxerTags.Extend, which is given the
        // per-item boxer and cast to a function over the whole array. Each lambda is invoked
        // immediately, so if any of them throws, Send is never called.
        object[] argsd630f1b70c57457f819d34c99772290a = new object[]
        {
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_selfobjectid),
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_hostobjectid),
            ((Func<questid_struct, object>)(x => questid_structExtensions.Box(BoxerTag<questid_struct>.Tag, x)))(a_questid),
            ((Func<teaminformation, object>)(x => teaminformationExtensions.Box(BoxerTag<teaminformation>.Tag, x)))(a_team),
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_room_status),
            ((Func<roomslotdetail_struct[], object>)(BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x))))(a_slotdetails),
            ((Func<backgroundparam_struct, object>)(x => backgroundparam_structExtensions.Box(BoxerTag<backgroundparam_struct>.Tag, x)))(a_background),
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_startbuttonstatus),
            ((Func<playerinformation[], object>)(BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))))(a_players)
        };
        // Uses the same identifier as the object-array Sendpve_standbyroom_initialize. The closure
        // captures the parameters themselves, so for the array arguments f sees their contents as
        // they are when the callback runs, which can differ if the caller changed them in between.
        Send(argsd630f1b70c57457f819d34c99772290a, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => { f(a_selfobjectid, a_hostobjectid, a_questid, a_team, a_room_status, a_slotdetails, a_background, a_startbuttonstatus, a_players, a, e);  });
    }
    /// <summary>
    /// Forwards to the no-callback pve_standbyroom_initialize, so the call ends in one Send whose
    /// completion is ignored.
    /// </summary>
    public void Sendpve_standbyroom_initialize(
        uint a_selfobjectid,
        uint a_hostobjectid,
        questid_struct a_questid,
        teaminformation a_team,
        uint a_room_status,
        roomslotdetail_struct[] a_slotdetails,
        backgroundparam_struct a_background,
        uint a_startbuttonstatus,
        playerinformation[] a_players)
    {
        pve_standbyroom_initialize(
            a_selfobjectid,
            a_hostobjectid,
            a_questid,
            a_team,
            a_room_status,
            a_slotdetails,
            a_background,
            a_startbuttonstatus,
            a_players);
    }
    /// <summary>
    /// Forwards unchanged. f is invoked through the callback that pve_standbyroom_initialize hands
    /// to Send, with the original nine values.
    /// </summary>
    public void Sendpve_standbyroom_initialize(
        uint a_selfobjectid,
        uint a_hostobjectid,
        questid_struct a_questid,
        teaminformation a_team,
        uint a_room_status,
        roomslotdetail_struct[] a_slotdetails,
        backgroundparam_struct a_background,
        uint a_startbuttonstatus,
        playerinformation[] a_players,
        Action<uint, uint, questid_struct, teaminformation, uint, roomslotdetail_struct[], backgroundparam_struct, uint, playerinformation[], IAsyncResult, Exception> f)
    {
        pve_standbyroom_initialize(
            a_selfobjectid,
            a_hostobjectid,
            a_questid,
            a_team,
            a_room_status,
            a_slotdetails,
            a_background,
            a_startbuttonstatus,
            a_players,
            f);
    }
    /// <summary>
    /// Sends each of the nine fields as its own message under the typed overloads' identifier, and
    /// no result reaches the caller. Compared with the sharequest variant, it adds team after
    /// questid and has no share_limit_time field.
    /// </summary>
    public void Sendpve_standbyroom_initialize(
        object[] a_selfobjectid,
        object[] a_hostobjectid,
        object[] a_questid,
        object[] a_team,
        object[] a_room_status,
        object[] a_slotdetails,
        object[] a_background,
        object[] a_startbuttonstatus,
        object[] a_players,
        uint a_element_count)
    {
        {
            // self_objectid
            object[] emptycf4d900bd2c94e5ead9b861c3a307e32 = new object[(uint)a_element_count];
            // Same rule as every field copy: the source needs at least a_element_count items, or
            // Array.Copy throws and the remaining fields are not sent.
            System.Array.Copy(a_selfobjectid, emptycf4d900bd2c94e5ead9b861c3a307e32, (long)a_element_count);
            object[] args73c7cf49a7de4d5e846aa83ceeba45c3 = new object[]
            {
                emptycf4d900bd2c94e5ead9b861c3a307e32
            };
            // This identifier matches the one the typed pve_standbyroom_initialize passes to Send,
            // so both paths tag their messages alike.
            Send(args73c7cf49a7de4d5e846aa83ceeba45c3, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // host_objectid
            object[] empty0a41d9c121d3461d953d0e41da175e74 = new object[(uint)a_element_count];
            System.Array.Copy(a_hostobjectid, empty0a41d9c121d3461d953d0e41da175e74, (long)a_element_count);
            object[] argsf6d15d50c1374ab8ba149538ec87d87c = new object[]
            {
                empty0a41d9c121d3461d953d0e41da175e74
            };
            Send(argsf6d15d50c1374ab8ba149538ec87d87c, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // questid
            object[] empty75138fc3ca3b44a2a96e2fbb9b245aff = new object[(uint)a_element_count];
            System.Array.Copy(a_questid, empty75138fc3ca3b44a2a96e2fbb9b245aff, (long)a_element_count);
            object[] args490c73339ab2455e94025ef606134761 = new object[]
            {
                empty75138fc3ca3b44a2a96e2fbb9b245aff
            };
            Send(args490c73339ab2455e94025ef606134761, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // team
            object[] empty0b5c14a9b85b49d3b27b87fdda1ec1ff = new object[(uint)a_element_count];
            // The team entries are sent as the caller's objects, not through
            // teaminformationExtensions.Box as in the typed path.
            System.Array.Copy(a_team, empty0b5c14a9b85b49d3b27b87fdda1ec1ff, (long)a_element_count);
            object[] argsa123ed8f52a040f2a46540915d0ef535 = new object[]
            {
                empty0b5c14a9b85b49d3b27b87fdda1ec1ff
            };
            Send(argsa123ed8f52a040f2a46540915d0ef535, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // room_status
            object[] empty23d8d32ce6e149718054f682ca9808ed = new object[(uint)a_element_count];
            System.Array.Copy(a_room_status, empty23d8d32ce6e149718054f682ca9808ed, (long)a_element_count);
            object[] args687f88f7c9484f3d9e7891c911ee643d = new object[]
            {
                empty23d8d32ce6e149718054f682ca9808ed
            };
            Send(args687f88f7c9484f3d9e7891c911ee643d, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // slotdetails
            object[] empty1e5626ffb49048f2b5bb6f969203d5a4 = new object[(uint)a_element_count];
            // Every field here is cut to the same count, even though slot details and players are
            // arrays in the typed form. A count of 4 sends four items of each field, whatever the
            // real number of slots or players is.
            System.Array.Copy(a_slotdetails, empty1e5626ffb49048f2b5bb6f969203d5a4, (long)a_element_count);
            object[] args5559ff88281d4608a49ddd7293b1c081 = new object[]
            {
                empty1e5626ffb49048f2b5bb6f969203d5a4
            };
            Send(args5559ff88281d4608a49ddd7293b1c081, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // background
            object[] empty92773d54f37c4973a56293ad3f9c08b5 = new object[(uint)a_element_count];
            System.Array.Copy(a_background, empty92773d54f37c4973a56293ad3f9c08b5, (long)a_element_count);
            object[] argse051f349b06149679cb704579e2661bc = new object[]
            {
                empty92773d54f37c4973a56293ad3f9c08b5
            };
            Send(argse051f349b06149679cb704579e2661bc, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // startbuttonstatus
            object[] empty9a4431dd17c2426aaa62810e19f567a0 = new object[(uint)a_element_count];
            System.Array.Copy(a_startbuttonstatus, empty9a4431dd17c2426aaa62810e19f567a0, (long)a_element_count);
            object[] argsab9f69bf97e84a5ba46d669215d29d55 = new object[]
            {
                empty9a4431dd17c2426aaa62810e19f567a0
            };
            Send(argsab9f69bf97e84a5ba46d669215d29d55, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // players
            object[] empty64cd11b510eb4b9a9da3e32c4f55f7fc = new object[(uint)a_element_count];
            System.Array.Copy(a_players, empty64cd11b510eb4b9a9da3e32c4f55f7fc, (long)a_element_count);
            object[] argsc33f2a7a83c14472903ef447e5a929f3 = new object[]
            {
                empty64cd11b510eb4b9a9da3e32c4f55f7fc
            };
            // The ninth and last Send. The method then returns void, with every callback
            // discarding its result.
            Send(argsc33f2a7a83c14472903ef447e5a929f3, 309322870875890282UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
    }
    /// <summary>
    /// Convenience form that supplies a lambda ignoring the request id, the four arrays, the
    /// IAsyncResult and the Exception.
    /// </summary>
    public void response_stage_param(
        uint a_requeststageid,
        playerinformation[] a_partymembers,
        npcinformation[] a_npcmember,
        objectinformation[] a_objects,
        eventlocation[] a_eventloc)
    {
        response_stage_param(
            a_requeststageid,
            a_partymembers,
            a_npcmember,
            a_objects,
            a_eventloc,
            (uint _0, playerinformation[] _1, npcinformation[] _2, objectinformation[] _3, eventlocation[] _4, IAsyncResult ar, Exception e) => {  });
    }
    /// <summary>
    /// Boxes one uint and four arrays, sends them as a single message, and on completion calls f
    /// with the caller's original values.
    /// </summary>
    public void response_stage_param(
        uint a_requeststageid,
        playerinformation[] a_partymembers,
        npcinformation[] a_npcmember,
        objectinformation[] a_objects,
        eventlocation[] a_eventloc,
        Action<uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[], IAsyncResult, Exception> f)
    {
        // Five slots in parameter order. Only the first is a scalar. Each array slot uses
        // BoxerTags.Extend around the matching per-item Extensions.Box, so the boxer for each
        // element type is picked by its own BoxerTag.
        object[] args8d2a4000785c4f8fb11ce47fa4c31dd3 = new object[]
        {
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_requeststageid),
            ((Func<playerinformation[], object>)(BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))))(a_partymembers),
            ((Func<npcinformation[], object>)(BoxerTags.Extend<npcinformation>(x => npcinformationExtensions.Box(BoxerTag<npcinformation>.Tag, x))))(a_npcmember),
            ((Func<objectinformation[], object>)(BoxerTags.Extend<objectinformation>(x => objectinformationExtensions.Box(BoxerTag<objectinformation>.Tag, x))))(a_objects),
            ((Func<eventlocation[], object>)(BoxerTags.Extend<eventlocation>(x => eventlocationExtensions.Box(BoxerTag<eventlocation>.Tag, x))))(a_eventloc)
        };
        // The identifier is shared with the object-array Sendresponse_stage_param. f receives the
        // unboxed arrays by reference, not the boxed copies.
        Send(args8d2a4000785c4f8fb11ce47fa4c31dd3, 424518021711366915UL, 210U, 1U, (IAsyncResult a, Exception e) => { f(a_requeststageid, a_partymembers, a_npcmember, a_objects, a_eventloc, a, e);  });
    }
    /// <summary>
    /// Forwards to the no-callback response_stage_param, which leads to one Send whose completion
    /// is ignored.
    /// </summary>
    public void Sendresponse_stage_param(
        uint a_requeststageid,
        playerinformation[] a_partymembers,
        npcinformation[] a_npcmember,
        objectinformation[] a_objects,
        eventlocation[] a_eventloc)
    {
        response_stage_param(
            a_requeststageid,
            a_partymembers,
            a_npcmember,
            a_objects,
            a_eventloc);
    }
    /// <summary>
    /// Forwards f unchanged, so f fires once, for the single Send.
    /// </summary>
    public void Sendresponse_stage_param(
        uint a_requeststageid,
        playerinformation[] a_partymembers,
        npcinformation[] a_npcmember,
        objectinformation[] a_objects,
        eventlocation[] a_eventloc,
        Action<uint, playerinformation[], npcinformation[], objectinformation[], eventlocation[], IAsyncResult, Exception> f)
    {
        response_stage_param(
            a_requeststageid,
            a_partymembers,
            a_npcmember,
            a_objects,
            a_eventloc,
            f);
    }
    /// <summary>
    /// Sends five messages, one per field, each holding the first a_element_count items of that
    /// field's array.
    /// </summary>
    public void Sendresponse_stage_param(
        object[] a_requeststageid,
        object[] a_partymembers,
        object[] a_npcmember,
        object[] a_objects,
        object[] a_eventloc,
        uint a_element_count)
    {
        {
            // requeststageid
            object[] empty5e30ff1e42554967894e77aa840acaf7 = new object[(uint)a_element_count];
            // Even the request id arrives as an array here and is cut to a_element_count items
            // like the list fields. With a count of 0, it goes out empty.
            System.Array.Copy(a_requeststageid, empty5e30ff1e42554967894e77aa840acaf7, (long)a_element_count);
            object[] argsd6b01b1a0971474685bfe1095f03b026 = new object[]
            {
                empty5e30ff1e42554967894e77aa840acaf7
            };
            Send(argsd6b01b1a0971474685bfe1095f03b026, 424518021711366915UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // partymembers
            object[] empty183fdf11878c474a867e466d7b3477a2 = new object[(uint)a_element_count];
            // A party member array shorter than a_element_count throws here after the request id
            // has already been sent.
            System.Array.Copy(a_partymembers, empty183fdf11878c474a867e466d7b3477a2, (long)a_element_count);
            object[] args74d8a12a4a484dca8d5cea767837c4d2 = new object[]
            {
                empty183fdf11878c474a867e466d7b3477a2
            };
            Send(args74d8a12a4a484dca8d5cea767837c4d2, 424518021711366915UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // npcmember
            object[] empty582801325ad84eeba2f08f8960dabc08 = new object[(uint)a_element_count];
            System.Array.Copy(a_npcmember, empty582801325ad84eeba2f08f8960dabc08, (long)a_element_count);
            object[] args0c1fc0a78ba8416a843fd61c11c8b4ce = new object[]
            {
                empty582801325ad84eeba2f08f8960dabc08
            };
            Send(args0c1fc0a78ba8416a843fd61c11c8b4ce, 424518021711366915UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // objects
            object[] empty41df8aeb24344be07a7ed61e16588e20 = new object[(uint)a_element_count];
            System.Array.Copy(a_objects, empty41df8aeb24344be07a7ed61e16588e20, (long)a_element_count);
            object[] args8b496923a3dca44279578ebb37040618 = new object[]
            {
                empty41df8aeb24344be07a7ed61e16588e20
            };
            Send(args8b496923a3dca44279578ebb37040618, 424518021711366915UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // eventloc
            object[] emptyd3d32cd41ff9423b9be5ad4e062cda4f = new object[(uint)a_element_count];
            // The event locations are copied last, so any earlier throw leaves them unsent.
            System.Array.Copy(a_eventloc, emptyd3d32cd41ff9423b9be5ad4e062cda4f, (long)a_element_count);
            object[] args66ac42994286c4f9379e141c7ab59828 = new object[]
            {
                emptyd3d32cd41ff9423b9be5ad4e062cda4f
            };
            // Final message of the five, with the result discarded like the others.
            Send(args66ac42994286c4f9379e141c7ab59828, 424518021711366915UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
    }
    /// <summary>
    /// No-callback form: the slot detail array goes out as one message, and its outcome is ignored.
    /// </summary>
    public void standbyroom_slotdetailchange_notify(
        roomslotdetail_struct[] a_slotdetails)
    {
        standbyroom_slotdetailchange_notify(
            a_slotdetails,
            (roomslotdetail_struct[] _0, IAsyncResult ar, Exception e) => {  });
    }
    /// <summary>
    /// The single array argument is boxed as a whole, and completion calls f with that same array
    /// and the IAsyncResult and Exception.
    /// </summary>
    public void standbyroom_slotdetailchange_notify(
        roomslotdetail_struct[] a_slotdetails,
        Action<roomslotdetail_struct[], IAsyncResult, Exception> f)
    {
        // The array is converted by BoxerTags.Extend, which is built from the
        // roomslotdetail_struct boxer and cast to take the full array.
        object[] argsb449642f14d14010b7d97cbb1a677bf7 = new object[]
        {
            ((Func<roomslotdetail_struct[], object>)(BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x))))(a_slotdetails)
        };
        // The identifier is shared with the object-array Sendstandbyroom_slotdetailchange_notify.
        Send(argsb449642f14d14010b7d97cbb1a677bf7, 1144645878818002388UL, 210U, 1U, (IAsyncResult a, Exception e) => { f(a_slotdetails, a, e);  });
    }
    /// <summary>
    /// Forwards to the no-callback overload.
    /// </summary>
    public void Sendstandbyroom_slotdetailchange_notify(
        roomslotdetail_struct[] a_slotdetails)
    {
        standbyroom_slotdetailchange_notify(
            a_slotdetails);
    }
    /// <summary>
    /// Forwards f unchanged to the callback overload.
    /// </summary>
    public void Sendstandbyroom_slotdetailchange_notify(
        roomslotdetail_struct[] a_slotdetails,
        Action<roomslotdetail_struct[], IAsyncResult, Exception> f)
    {
        standbyroom_slotdetailchange_notify(
            a_slotdetails,
            f);
    }
    /// <summary>
    /// With one field, this sends exactly one message, holding the first a_element_count objects of
    /// a_slotdetails.
    /// </summary>
    public void Sendstandbyroom_slotdetailchange_notify(
        object[] a_slotdetails,
        uint a_element_count)
    {
        {
            // slotdetails
            object[] emptyce4fe9aeb6e64d1f8e322c11582a9ad7 = new object[(uint)a_element_count];
            // With a_element_count 0, nothing is read from a_slotdetails and an empty array is
            // sent.
            System.Array.Copy(a_slotdetails, emptyce4fe9aeb6e64d1f8e322c11582a9ad7, (long)a_element_count);
            object[] argsc4d704e02cab4eabbd382e5e27e16905 = new object[]
            {
                emptyce4fe9aeb6e64d1f8e322c11582a9ad7
            };
            // Any failure passed to this callback is dropped.
            Send(argsc4d704e02cab4eabbd382e5e27e16905, 1144645878818002388UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
    }
    /// <summary>
    /// Supplies a lambda that ignores all nine values and the completion, so a caller without
    /// interest in the result still gets the full boxing and Send.
    /// </summary>
    public void guildbattle_standbyround_initialize(
        uint a_guildbattlecode,
        uint a_grade,
        uint a_guildbattlegrade,
        uint a_selfobjectid,
        teaminformation a_leftteam,
        roomslotdetail_struct[] a_leftteamslot,
        teaminformation a_rightteam,
        roomslotdetail_struct[] a_rightteamslot,
        playerinformation[] a_players)
    {
        guildbattle_standbyround_initialize(
            a_guildbattlecode,
            a_grade,
            a_guildbattlegrade,
            a_selfobjectid,
            a_leftteam,
            a_leftteamslot,
            a_rightteam,
            a_rightteamslot,
            a_players,
            (uint _0, uint _1, uint _2, uint _3, teaminformation _4, roomslotdetail_struct[] _5, teaminformation _6, roomslotdetail_struct[] _7, playerinformation[] _8, IAsyncResult ar, Exception e) => {  });
    }
    /// <summary>
    /// Boxes four uints, two team structures, two slot arrays and the player array, in parameter
    /// order, then sends them once and reports completion to f.
    /// </summary>
    public void guildbattle_standbyround_initialize(
        uint a_guildbattlecode,
        uint a_grade,
        uint a_guildbattlegrade,
        uint a_selfobjectid,
        teaminformation a_leftteam,
        roomslotdetail_struct[] a_leftteamslot,
        teaminformation a_rightteam,
        roomslotdetail_struct[] a_rightteamslot,
        playerinformation[] a_players,
        Action<uint, uint, uint, uint, teaminformation, roomslotdetail_struct[], teaminformation, roomslotdetail_struct[], playerinformation[], IAsyncResult, Exception> f)
    {
        // The left team and its slots come before the right team and its slots. Swapping the order
        // of the slot boxing lines would put each team's slots in the other team's position in the
        // message.
        object[] args071d37d0831f44279b7c7cd30b355a78 = new object[]
        {
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_guildbattlecode),
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_grade),
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_guildbattlegrade),
            ((Func<uint, object>)(x => BoxerTags.Box(BoxerTag<uint>.Tag, x)))(a_selfobjectid),
            ((Func<teaminformation, object>)(x => teaminformationExtensions.Box(BoxerTag<teaminformation>.Tag, x)))(a_leftteam),
            ((Func<roomslotdetail_struct[], object>)(BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x))))(a_leftteamslot),
            ((Func<teaminformation, object>)(x => teaminformationExtensions.Box(BoxerTag<teaminformation>.Tag, x)))(a_rightteam),
            ((Func<roomslotdetail_struct[], object>)(BoxerTags.Extend<roomslotdetail_struct>(x => roomslotdetail_structExtensions.Box(BoxerTag<roomslotdetail_struct>.Tag, x))))(a_rightteamslot),
            ((Func<playerinformation[], object>)(BoxerTags.Extend<playerinformation>(x => playerinformationExtensions.Box(BoxerTag<playerinformation>.Tag, x))))(a_players)
        };
        // The same identifier is used by the object-array Sendguildbattle_standbyround_initialize.
        // f gets the nine unboxed inputs followed by the IAsyncResult and Exception.
        Send(args071d37d0831f44279b7c7cd30b355a78, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => { f(a_guildbattlecode, a_grade, a_guildbattlegrade, a_selfobjectid, a_leftteam, a_leftteamslot, a_rightteam, a_rightteamslot, a_players, a, e);  });
    }
    /// <summary>
    /// Forwards to the no-callback guildbattle_standbyround_initialize.
    /// </summary>
    public void Sendguildbattle_standbyround_initialize(
        uint a_guildbattlecode,
        uint a_grade,
        uint a_guildbattlegrade,
        uint a_selfobjectid,
        teaminformation a_leftteam,
        roomslotdetail_struct[] a_leftteamslot,
        teaminformation a_rightteam,
        roomslotdetail_struct[] a_rightteamslot,
        playerinformation[] a_players)
    {
        guildbattle_standbyround_initialize(
            a_guildbattlecode,
            a_grade,
            a_guildbattlegrade,
            a_selfobjectid,
            a_leftteam,
            a_leftteamslot,
            a_rightteam,
            a_rightteamslot,
            a_players);
    }
    /// <summary>
    /// Forwards f unchanged to the callback overload.
    /// </summary>
    public void Sendguildbattle_standbyround_initialize(
        uint a_guildbattlecode,
        uint a_grade,
        uint a_guildbattlegrade,
        uint a_selfobjectid,
        teaminformation a_leftteam,
        roomslotdetail_struct[] a_leftteamslot,
        teaminformation a_rightteam,
        roomslotdetail_struct[] a_rightteamslot,
        playerinformation[] a_players,
        Action<uint, uint, uint, uint, teaminformation, roomslotdetail_struct[], teaminformation, roomslotdetail_struct[], playerinformation[], IAsyncResult, Exception> f)
    {
        guildbattle_standbyround_initialize(
            a_guildbattlecode,
            a_grade,
            a_guildbattlegrade,
            a_selfobjectid,
            a_leftteam,
            a_leftteamslot,
            a_rightteam,
            a_rightteamslot,
            a_players,
            f);
    }
    /// <summary>
    /// Sends nine separate messages, one per field in parameter order, each cut to a_element_count
    /// items.
    /// </summary>
    public void Sendguildbattle_standbyround_initialize(
        object[] a_guildbattlecode,
        object[] a_grade,
        object[] a_guildbattlegrade,
        object[] a_selfobjectid,
        object[] a_leftteam,
        object[] a_leftteamslot,
        object[] a_rightteam,
        object[] a_rightteamslot,
        object[] a_players,
        uint a_element_count)
    {
        {
            // guildbattlecode
            object[] emptyf5d6b6aa783044799d419902483d0f10 = new object[(uint)a_element_count];
            // With a_element_count 1 and a_guildbattlecode holding one item, that one-item array
            // is sent. An empty source with a count of 1 throws, and nothing at all is sent.
            System.Array.Copy(a_guildbattlecode, emptyf5d6b6aa783044799d419902483d0f10, (long)a_element_count);
            object[] args587a4a8fb1a847c6ab25b3c7033ed27c = new object[]
            {
                emptyf5d6b6aa783044799d419902483d0f10
            };
            // First of nine sends, and all of them ignore their results.
            Send(args587a4a8fb1a847c6ab25b3c7033ed27c, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // grade
            object[] emptyb623081c5e6d480a80649bd875fb496c = new object[(uint)a_element_count];
            System.Array.Copy(a_grade, emptyb623081c5e6d480a80649bd875fb496c, (long)a_element_count);
            object[] argsa6e3f914f4f649f2a0ac080264b109d3 = new object[]
            {
                emptyb623081c5e6d480a80649bd875fb496c
            };
            Send(argsa6e3f914f4f649f2a0ac080264b109d3, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // guildbattlegrade
            object[] empty847695ba2d7c4079971bac5b7b52c1dd = new object[(uint)a_element_count];
            System.Array.Copy(a_guildbattlegrade, empty847695ba2d7c4079971bac5b7b52c1dd, (long)a_element_count);
            object[] argsd2865cb855ba4c29b4ede767ff03ec77 = new object[]
            {
                empty847695ba2d7c4079971bac5b7b52c1dd
            };
            Send(argsd2865cb855ba4c29b4ede767ff03ec77, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // selfobjectid
            object[] emptyc3c04427767b454bbf5c64a89f5aceed = new object[(uint)a_element_count];
            System.Array.Copy(a_selfobjectid, emptyc3c04427767b454bbf5c64a89f5aceed, (long)a_element_count);
            object[] args490895fbea344cd6845be7ba0290aa35 = new object[]
            {
                emptyc3c04427767b454bbf5c64a89f5aceed
            };
            Send(args490895fbea344cd6845be7ba0290aa35, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // leftteam
            object[] empty83adde12bee54fe899c0c5cf7ab52692 = new object[(uint)a_element_count];
            // If this copy throws, the four scalar fields before it have already been handed to
            // Send.
            System.Array.Copy(a_leftteam, empty83adde12bee54fe899c0c5cf7ab52692, (long)a_element_count);
            object[] argsabd6b7a67aab4129bac627580166742a = new object[]
            {
                empty83adde12bee54fe899c0c5cf7ab52692
            };
            Send(argsabd6b7a67aab4129bac627580166742a, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // leftteamslot
            object[] emptyb03e0e9b4c2c4128ba94b91620cd239c = new object[(uint)a_element_count];
            // Left slots are cut to the same count as the scalar fields, not to the number of
            // slots.
            System.Array.Copy(a_leftteamslot, emptyb03e0e9b4c2c4128ba94b91620cd239c, (long)a_element_count);
            object[] args668548db48684ad1b18ecb03b1f8fd7f = new object[]
            {
                emptyb03e0e9b4c2c4128ba94b91620cd239c
            };
            Send(args668548db48684ad1b18ecb03b1f8fd7f, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // rightteam
            object[] empty2bbd07e8f8a94bea9721f8971eef3ad0 = new object[(uint)a_element_count];
            System.Array.Copy(a_rightteam, empty2bbd07e8f8a94bea9721f8971eef3ad0, (long)a_element_count);
            object[] args4cb2f059b3d34386ad7361e99aa61e3b = new object[]
            {
                empty2bbd07e8f8a94bea9721f8971eef3ad0
            };
            Send(args4cb2f059b3d34386ad7361e99aa61e3b, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // rightteamslot
            object[] emptyce243ea986804a4288fc296f9dec2cfe = new object[(uint)a_element_count];
            // The right team's slots follow the right team itself, mirroring the left side's
            // order.
            System.Array.Copy(a_rightteamslot, emptyce243ea986804a4288fc296f9dec2cfe, (long)a_element_count);
            object[] argsacbd7cf9908a4dba8ad78697e3eb55dd = new object[]
            {
                emptyce243ea986804a4288fc296f9dec2cfe
            };
            Send(argsacbd7cf9908a4dba8ad78697e3eb55dd, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
        {
            // players
            object[] empty3e95d80cd38643c88596d2fc31b7ee40 = new object[(uint)a_element_count];
            System.Array.Copy(a_players, empty3e95d80cd38643c88596d2fc31b7ee40, (long)a_element_count);
            object[] argsc91b4957cfb1473b8e217d82f5406ac7 = new object[]
            {
                empty3e95d80cd38643c88596d2fc31b7ee40
            };
            // Players go out last. The method returns with no result from any of the nine sends.
            Send(argsc91b4957cfb1473b8e217d82f5406ac7, 766117643951359691UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
    }
    /// <summary>
    /// Passes a do-nothing callback so that the member list is boxed and sent once, with its
    /// outcome ignored.
    /// </summary>
    public void response_join_chatroom_guildmember(
        chatroomcharacterinformation[] a_members)
    {
        response_join_chatroom_guildmember(
            a_members,
            (chatroomcharacterinformation[] _0, IAsyncResult ar, Exception e) => {  });
    }
    /// <summary>
    /// Boxes the member array as a whole and reports completion to f with the caller's array.
    /// </summary>
    public void response_join_chatroom_guildmember(
        chatroomcharacterinformation[] a_members,
        Action<chatroomcharacterinformation[], IAsyncResult, Exception> f)
    {
        // Only one slot, filled through BoxerTags.Extend built from the
        // chatroomcharacterinformation boxer.
        object[] argsf360d5a83a564c38b3f52cbb689d7cbb = new object[]
        {
            ((Func<chatroomcharacterinformation[], object>)(BoxerTags.Extend<chatroomcharacterinformation>(x => chatroomcharacterinformationExtensions.Box(BoxerTag<chatroomcharacterinformation>.Tag, x))))(a_members)
        };
        // The identifier is shared with the object-array Sendresponse_join_chatroom_guildmember.
        Send(argsf360d5a83a564c38b3f52cbb689d7cbb, 143774020550343907UL, 210U, 1U, (IAsyncResult a, Exception e) => { f(a_members, a, e);  });
    }
    /// <summary>
    /// Forwards to the no-callback overload.
    /// </summary>
    public void Sendresponse_join_chatroom_guildmember(
        chatroomcharacterinformation[] a_members)
    {
        response_join_chatroom_guildmember(
            a_members);
    }
    /// <summary>
    /// Forwards f unchanged to the callback overload.
    /// </summary>
    public void Sendresponse_join_chatroom_guildmember(
        chatroomcharacterinformation[] a_members,
        Action<chatroomcharacterinformation[], IAsyncResult, Exception> f)
    {
        response_join_chatroom_guildmember(
            a_members,
            f);
    }
    /// <summary>
    /// Sends exactly one message, made of the first a_element_count objects of a_members, with no
    /// boxing of the items.
    /// </summary>
    public void Sendresponse_join_chatroom_guildmember(
        object[] a_members,
        uint a_element_count)
    {
        {
            // members
            object[] empty5c34c9a8f1e0410297506bc8a167a99c = new object[(uint)a_element_count];
            // A member array shorter than a_element_count makes Array.Copy throw, and nothing is
            // sent.
            System.Array.Copy(a_members, empty5c34c9a8f1e0410297506bc8a167a99c, (long)a_element_count);
            object[] argsc3e331d366764c2694b1d99055d6639c = new object[]
            {
                empty5c34c9a8f1e0410297506bc8a167a99c
            };
            // The completion callback drops both the IAsyncResult and the Exception.
            Send(argsc3e331d366764c2694b1d99055d6639c, 143774020550343907UL, 210U, 1U, (IAsyncResult a, Exception e) => {  });
        }
    }
    /// <summary>
    /// Convenience form for an object id and an xz position. It supplies a lambda that ignores both
    /// values and the completion.
    /// </summary>
    public void homing_notify(
        uint a_objectid,
        vector2_xz a_position)
    {
        // The discarding lambda's four parameters, uint, vector2_xz, IAsyncResult and Exception,
        // fix which homing_notify overload this call resolves to.
        homing_notify(
            a_objectid,
            a_position,
            (uint _0, vector2_xz _1, IAsyncResult ar, Exception e) => {  });
    }
}
}
