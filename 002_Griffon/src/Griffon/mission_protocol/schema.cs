/*
 * Converts mission-protocol records to and from a positional form. Box turns a record into an
 * object array with one slot per field in a fixed order, and Unbox reads the same slots back from
 * an IDecoded value. Each static class serves one record type through three extension methods:
 * Add, Box and Unbox. Scalar fields go through BoxerTags with the matching BoxerTag, and nested
 * records go through their own extensions class, so both directions recurse into nested arrays.
 * Per-field converters are built on first use and kept in static fields for reuse.
 */
using System;
using System.Xml.Serialization;

using Griffon.Lorlavik;



namespace Griffon.mission_protocol
{
using int32 = global::System.Int32;
using uint32 = global::System.UInt32;
using uint64 = global::System.UInt64;
using string_view = global::System.String;

    /// <summary>
    /// Serves avatar_struct, which has two uint32 slots: visibleflag in slot 0 and avatar in slot
    /// 1. The avatar slot is wrapped by BoxerTags.Extend in both Box and Unbox, so that wrapping
    /// must be kept or removed on both sides together.
    /// </summary>
    public static class avatar_structExtensions
    {
        /// <summary>
        /// Boxes a whole avatar_struct for Add by going through
        /// BoxerTag&lt;avatar_struct&gt;.Tag.Box, which resolves to this class's Box. It stays null
        /// until the first Add call.
        /// </summary>
        static System.Func<avatar_struct, object> a_avatar_struct_box;
        /// <summary>
        /// Reads slot 0 (visibleflag) as a plain uint32 and is assigned on the first Unbox.
        /// </summary>
        static System.Func<IDecoded, uint32> a1_avatar_struct_unbox;
        /// <summary>
        /// Holds only the bare uint32 reader for slot 1. BoxerTags.Extend is applied around it on
        /// every call and is not itself cached.
        /// </summary>
        static System.Func<IDecoded, uint32> a2_avatar_struct_unbox;
        /// <summary>
        /// Writes slot 0 (visibleflag) and mirrors the reader above.
        /// </summary>
        static System.Func<uint32, object> a10_avatar_struct_box;
        /// <summary>
        /// Holds the bare uint32 writer for slot 1. Box wraps it in BoxerTags.Extend on each call,
        /// matching how Unbox treats the same slot.
        /// </summary>
        static System.Func<uint32, object> a11_avatar_struct_box;
        /// <summary>
        /// Hands the list both the element and a way to box it, so the list can convert entries
        /// without knowing the record type.
        /// </summary>
        public static void Add(this NetworkDataList<avatar_struct> list, avatar_struct element)
        {
            // The ?? assigns the field only while it is null, so the lambda is created once and
            // reused by every later Add.
            list.Add(element, a_avatar_struct_box ?? (a_avatar_struct_box = x => BoxerTag<avatar_struct>.Tag.Box(x)));
        }
        /// <summary>
        /// Rebuilds an avatar_struct from the slots written by Box. The slot indices here must stay
        /// in step with Box, because a swap would silently put one uint32 into the other field.
        /// </summary>
        public static avatar_struct Unbox(this BoxerTag<avatar_struct> tag, IDecoded o)
        {
            // The indexing below expects at least two entries, in the order Box wrote them.
            var a = o.UnboxArray();
            return new avatar_struct()
            {
                visibleflag = (a1_avatar_struct_unbox ?? (a1_avatar_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[0]),
                avatar = BoxerTags.Extend(a2_avatar_struct_unbox ?? (a2_avatar_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x))).Invoke(a[1]),
            };
        }
        /// <summary>
        /// Produces a two-element object array whose entries are the boxed forms of the fields, not
        /// the raw values.
        /// </summary>
        public static object Box(this BoxerTag<avatar_struct> tag, avatar_struct x)
        {
            // The order is visibleflag first and avatar second, matching indices 0 and 1 in Unbox.
            return new object[]
            {
                (a10_avatar_struct_box ?? (a10_avatar_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.visibleflag),
                BoxerTags.Extend(a11_avatar_struct_box ?? (a11_avatar_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.avatar),
            };
        }
    }



    /// <summary>
    /// Serves time_range_struct, which has two uint64 slots. For example, {nowtime=5, endtime=9}
    /// boxes to an array holding the boxed 5 and 9, and unboxing reads a[0] back into nowtime and
    /// a[1] into endtime.
    /// </summary>
    public static class time_range_structExtensions
    {
        /// <summary>
        /// Boxer for a whole time_range_struct, created by the first Add.
        /// </summary>
        static System.Func<time_range_struct, object> a15_time_range_struct_box;
        /// <summary>
        /// Reads slot 0 (nowtime) with the uint64 tag. The tag has to match the one Box uses for
        /// this slot.
        /// </summary>
        static System.Func<IDecoded, uint64> a16_time_range_struct_unbox;
        /// <summary>
        /// Reads slot 1 (endtime), also as uint64.
        /// </summary>
        static System.Func<IDecoded, uint64> a17_time_range_struct_unbox;
        /// <summary>
        /// Writes slot 0 (nowtime) through the uint64 tag.
        /// </summary>
        static System.Func<uint64, object> a25_time_range_struct_box;
        /// <summary>
        /// Writes slot 1 (endtime) through the uint64 tag.
        /// </summary>
        static System.Func<uint64, object> a26_time_range_struct_box;
        public static void Add(this NetworkDataList<time_range_struct> list, time_range_struct element)
        {
            // Lazily caches the record boxer, following the same pattern as every other Add here.
            list.Add(element, a15_time_range_struct_box ?? (a15_time_range_struct_box = x => BoxerTag<time_range_struct>.Tag.Box(x)));
        }
        public static time_range_struct Unbox(this BoxerTag<time_range_struct> tag, IDecoded o)
        {
            // The code expects at least two entries.
            var a = o.UnboxArray();
            // Neither slot goes through BoxerTags.Extend, unlike avatar_struct's second slot.
            return new time_range_struct()
            {
                nowtime = (a16_time_range_struct_unbox ?? (a16_time_range_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint64>.Tag, x)))(a[0]),
                endtime = (a17_time_range_struct_unbox ?? (a17_time_range_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint64>.Tag, x)))(a[1]),
            };
        }
        public static object Box(this BoxerTag<time_range_struct> tag, time_range_struct x)
        {
            // Slot order is nowtime then endtime, the reverse of nothing: Unbox reads them at the
            // same positions.
            return new object[]
            {
                (a25_time_range_struct_box ?? (a25_time_range_struct_box = y => BoxerTags.Box(BoxerTag<uint64>.Tag, y))).Invoke(x.nowtime),
                (a26_time_range_struct_box ?? (a26_time_range_struct_box = y => BoxerTags.Box(BoxerTag<uint64>.Tag, y))).Invoke(x.endtime),
            };
        }
    }



    /// <summary>
    /// Serves chatroomcharacterinformation, which has seven slots. They are objectid (0),
    /// slotstatus (1), guildname (2), personaldata (3), avatar (4), equip_item (5) and baseinfo
    /// (6). Slots 3 to 6 hold nested records handled by their own extensions classes, and slot 5 is
    /// additionally wrapped by BoxerTags.Extend.
    /// </summary>
    public static class chatroomcharacterinformationExtensions
    {
        /// <summary>
        /// Boxer for a whole record, used by Add.
        /// </summary>
        static System.Func<chatroomcharacterinformation, object> a27_chatroomcharacterinformation_box;
        /// <summary>
        /// Reads slot 0 (objectid) with the uint32 tag.
        /// </summary>
        static System.Func<IDecoded, uint32> a28_chatroomcharacterinformation_unbox;
        /// <summary>
        /// Reads slot 1 (slotstatus) with the uint32 tag.
        /// </summary>
        static System.Func<IDecoded, uint32> a29_chatroomcharacterinformation_unbox;
        /// <summary>
        /// Reads slot 2. string_view is only an alias for System.String, so this reader uses the
        /// string BoxerTag.
        /// </summary>
        static System.Func<IDecoded, string_view> a30_chatroomcharacterinformation_unbox;
        /// <summary>
        /// Reads slot 3 by calling personalinformation_structExtensions.Unbox, so the slot is
        /// itself a nested positional array.
        /// </summary>
        static System.Func<IDecoded, personalinformation_struct> a31_chatroomcharacterinformation_unbox;
        /// <summary>
        /// Reads slot 4 by reusing avatar_structExtensions.Unbox from this file, so that record's
        /// two-slot layout is nested here.
        /// </summary>
        static System.Func<IDecoded, avatar_struct> a32_chatroomcharacterinformation_unbox;
        /// <summary>
        /// Bare element reader for slot 5. BoxerTags.Extend is wrapped around it at each Unbox
        /// call.
        /// </summary>
        static System.Func<IDecoded, equip_item_struct> a33_chatroomcharacterinformation_unbox;
        /// <summary>
        /// Reads slot 6 by calling baseinformationExtensions.Unbox.
        /// </summary>
        static System.Func<IDecoded, baseinformation> a34_chatroomcharacterinformation_unbox;
        /// <summary>
        /// Writers for slots 0 to 6 follow and mirror the readers above type for type.
        /// </summary>
        static System.Func<uint32, object> a43_chatroomcharacterinformation_box;
        static System.Func<uint32, object> a44_chatroomcharacterinformation_box;
        static System.Func<string_view, object> a45_chatroomcharacterinformation_box;
        static System.Func<personalinformation_struct, object> a46_chatroomcharacterinformation_box;
        static System.Func<avatar_struct, object> a47_chatroomcharacterinformation_box;
        /// <summary>
        /// Bare element writer for slot 5. Box wraps it in BoxerTags.Extend on each call, as Unbox
        /// does.
        /// </summary>
        static System.Func<equip_item_struct, object> a48_chatroomcharacterinformation_box;
        static System.Func<baseinformation, object> a49_chatroomcharacterinformation_box;
        public static void Add(this NetworkDataList<chatroomcharacterinformation> list, chatroomcharacterinformation element)
        {
            // Caches the delegate that boxes a full chatroomcharacterinformation, including its
            // nested records.
            list.Add(element, a27_chatroomcharacterinformation_box ?? (a27_chatroomcharacterinformation_box = x => BoxerTag<chatroomcharacterinformation>.Tag.Box(x)));
        }
        public static chatroomcharacterinformation Unbox(this BoxerTag<chatroomcharacterinformation> tag, IDecoded o)
        {
            // The initializer below reads indices 0 to 6, so it needs seven entries.
            var a = o.UnboxArray();
            // Nested records are rebuilt recursively: slot 4, for instance, is handed to
            // avatar_structExtensions.Unbox, which calls UnboxArray again on that slot's own
            // contents.
            return new chatroomcharacterinformation()
            {
                objectid = (a28_chatroomcharacterinformation_unbox ?? (a28_chatroomcharacterinformation_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[0]),
                slotstatus = (a29_chatroomcharacterinformation_unbox ?? (a29_chatroomcharacterinformation_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[1]),
                guildname = (a30_chatroomcharacterinformation_unbox ?? (a30_chatroomcharacterinformation_unbox = x => BoxerTags.Unbox(BoxerTag<string_view>.Tag, x)))(a[2]),
                personaldata = (a31_chatroomcharacterinformation_unbox ?? (a31_chatroomcharacterinformation_unbox = x => personalinformation_structExtensions.Unbox(BoxerTag<personalinformation_struct>.Tag, x)))(a[3]),
                avatar = (a32_chatroomcharacterinformation_unbox ?? (a32_chatroomcharacterinformation_unbox = x => avatar_structExtensions.Unbox(BoxerTag<avatar_struct>.Tag, x)))(a[4]),
                equip_item = BoxerTags.Extend(a33_chatroomcharacterinformation_unbox ?? (a33_chatroomcharacterinformation_unbox = x => equip_item_structExtensions.Unbox(BoxerTag<equip_item_struct>.Tag, x))).Invoke(a[5]),
                baseinfo = (a34_chatroomcharacterinformation_unbox ?? (a34_chatroomcharacterinformation_unbox = x => baseinformationExtensions.Unbox(BoxerTag<baseinformation>.Tag, x)))(a[6]),
            };
        }
        public static object Box(this BoxerTag<chatroomcharacterinformation> tag, chatroomcharacterinformation x)
        {
            // The seven entries are in the order objectid, slotstatus, guildname, personaldata,
            // avatar, equip_item and baseinfo. Adding a field means appending a slot here and the
            // matching index in Unbox.
            return new object[]
            {
                (a43_chatroomcharacterinformation_box ?? (a43_chatroomcharacterinformation_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.objectid),
                (a44_chatroomcharacterinformation_box ?? (a44_chatroomcharacterinformation_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.slotstatus),
                (a45_chatroomcharacterinformation_box ?? (a45_chatroomcharacterinformation_box = y => BoxerTags.Box(BoxerTag<string_view>.Tag, y))).Invoke(x.guildname),
                (a46_chatroomcharacterinformation_box ?? (a46_chatroomcharacterinformation_box = y => personalinformation_structExtensions.Box(BoxerTag<personalinformation_struct>.Tag, y))).Invoke(x.personaldata),
                (a47_chatroomcharacterinformation_box ?? (a47_chatroomcharacterinformation_box = y => avatar_structExtensions.Box(BoxerTag<avatar_struct>.Tag, y))).Invoke(x.avatar),
                BoxerTags.Extend(a48_chatroomcharacterinformation_box ?? (a48_chatroomcharacterinformation_box = y => equip_item_structExtensions.Box(BoxerTag<equip_item_struct>.Tag, y))).Invoke(x.equip_item),
                (a49_chatroomcharacterinformation_box ?? (a49_chatroomcharacterinformation_box = y => baseinformationExtensions.Box(BoxerTag<baseinformation>.Tag, y))).Invoke(x.baseinfo),
            };
        }
    }



    /// <summary>
    /// Serves fluctuation_struct, which has two signed int32 slots. For example, {oldparam=-3,
    /// newparam=7} boxes to the boxed -3 and 7 at positions 0 and 1. Using the int32 tag keeps
    /// negative values signed in both directions.
    /// </summary>
    public static class fluctuation_structExtensions
    {
        /// <summary>
        /// Boxer for a whole fluctuation_struct, created on the first Add.
        /// </summary>
        static System.Func<fluctuation_struct, object> a_fluctuation_struct_box;
        /// <summary>
        /// Reads slot 0 (oldparam) through the int32 tag.
        /// </summary>
        static System.Func<IDecoded, int32> a1_fluctuation_struct_unbox;
        /// <summary>
        /// Reads slot 1 (newparam) through the int32 tag.
        /// </summary>
        static System.Func<IDecoded, int32> a2_fluctuation_struct_unbox;
        /// <summary>
        /// Writes slot 0 (oldparam) through the int32 tag.
        /// </summary>
        static System.Func<int32, object> a10_fluctuation_struct_box;
        /// <summary>
        /// Writes slot 1 (newparam) through the int32 tag.
        /// </summary>
        static System.Func<int32, object> a11_fluctuation_struct_box;
        public static void Add(this NetworkDataList<fluctuation_struct> list, fluctuation_struct element)
        {
            // Lazily caches the record boxer, the same way the other Add methods do.
            list.Add(element, a_fluctuation_struct_box ?? (a_fluctuation_struct_box = x => BoxerTag<fluctuation_struct>.Tag.Box(x)));
        }
        public static fluctuation_struct Unbox(this BoxerTag<fluctuation_struct> tag, IDecoded o)
        {
            // Expects at least two entries, oldparam first.
            var a = o.UnboxArray();
            return new fluctuation_struct()
            {
                oldparam = (a1_fluctuation_struct_unbox ?? (a1_fluctuation_struct_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[0]),
                newparam = (a2_fluctuation_struct_unbox ?? (a2_fluctuation_struct_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[1]),
            };
        }
        public static object Box(this BoxerTag<fluctuation_struct> tag, fluctuation_struct x)
        {
            // Writes oldparam then newparam, matching the indices in Unbox.
            return new object[]
            {
                (a10_fluctuation_struct_box ?? (a10_fluctuation_struct_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.oldparam),
                (a11_fluctuation_struct_box ?? (a11_fluctuation_struct_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.newparam),
            };
        }
    }



    /// <summary>
    /// Serves attack_param_struct, which has ten slots. They are objectid, skillid, skillactionid,
    /// position (a nested vector2_xz_direction), targetobjectid, damage, lasthp,
    /// abnormal_status_flag, conditions and combo. damage (5) and conditions (8) are wrapped by
    /// BoxerTags.Extend on both sides.
    /// </summary>
    public static class attack_param_structExtensions
    {
        /// <summary>
        /// Boxer for a whole attack_param_struct, used by Add.
        /// </summary>
        static System.Func<attack_param_struct, object> a50_attack_param_struct_box;
        /// <summary>
        /// Slot 0 reader (objectid), uint32.
        /// </summary>
        static System.Func<IDecoded, uint32> a51_attack_param_struct_unbox;
        static System.Func<IDecoded, uint32> a52_attack_param_struct_unbox;
        static System.Func<IDecoded, uint32> a53_attack_param_struct_unbox;
        /// <summary>
        /// Reads slot 3 through vector2_xz_directionExtensions.Unbox, so position is a nested
        /// array.
        /// </summary>
        static System.Func<IDecoded, vector2_xz_direction> a54_attack_param_struct_unbox;
        static System.Func<IDecoded, uint32> a55_attack_param_struct_unbox;
        /// <summary>
        /// Bare uint32 reader for slot 5 (damage). The Extend wrapper is added per call.
        /// </summary>
        static System.Func<IDecoded, uint32> a56_attack_param_struct_unbox;
        static System.Func<IDecoded, uint32> a57_attack_param_struct_unbox;
        static System.Func<IDecoded, uint32> a58_attack_param_struct_unbox;
        /// <summary>
        /// Bare element reader for slot 8 (conditions) using
        /// battle_condition_structExtensions.Unbox. It is wrapped by BoxerTags.Extend per call.
        /// </summary>
        static System.Func<IDecoded, battle_condition_struct> a59_attack_param_struct_unbox;
        /// <summary>
        /// Reads slot 9 (combo) through combo_structExtensions.Unbox.
        /// </summary>
        static System.Func<IDecoded, combo_struct> a60_attack_param_struct_unbox;
        /// <summary>
        /// Writers for slots 0 to 9 follow, each paired by position with the reader of the same
        /// type above.
        /// </summary>
        static System.Func<uint32, object> a69_attack_param_struct_box;
        static System.Func<uint32, object> a70_attack_param_struct_box;
        static System.Func<uint32, object> a71_attack_param_struct_box;
        /// <summary>
        /// Writes slot 3 (position) via vector2_xz_directionExtensions.Box.
        /// </summary>
        static System.Func<vector2_xz_direction, object> a72_attack_param_struct_box;
        static System.Func<uint32, object> a73_attack_param_struct_box;
        /// <summary>
        /// Bare writer for slot 5 (damage), wrapped by Extend in Box.
        /// </summary>
        static System.Func<uint32, object> a74_attack_param_struct_box;
        static System.Func<uint32, object> a75_attack_param_struct_box;
        static System.Func<uint32, object> a76_attack_param_struct_box;
        /// <summary>
        /// Bare writer for slot 8 (conditions), wrapped by Extend in Box.
        /// </summary>
        static System.Func<battle_condition_struct, object> a77_attack_param_struct_box;
        static System.Func<combo_struct, object> a78_attack_param_struct_box;
        public static void Add(this NetworkDataList<attack_param_struct> list, attack_param_struct element)
        {
            // Caches the boxer for whole attack_param_struct records.
            list.Add(element, a50_attack_param_struct_box ?? (a50_attack_param_struct_box = x => BoxerTag<attack_param_struct>.Tag.Box(x)));
        }
        public static attack_param_struct Unbox(this BoxerTag<attack_param_struct> tag, IDecoded o)
        {
            // Indices 0 to 9 are read, so ten entries are required.
            var a = o.UnboxArray();
            return new attack_param_struct()
            {
                objectid = (a51_attack_param_struct_unbox ?? (a51_attack_param_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[0]),
                skillid = (a52_attack_param_struct_unbox ?? (a52_attack_param_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[1]),
                skillactionid = (a53_attack_param_struct_unbox ?? (a53_attack_param_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[2]),
                position = (a54_attack_param_struct_unbox ?? (a54_attack_param_struct_unbox = x => vector2_xz_directionExtensions.Unbox(BoxerTag<vector2_xz_direction>.Tag, x)))(a[3]),
                targetobjectid = (a55_attack_param_struct_unbox ?? (a55_attack_param_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[4]),
                damage = BoxerTags.Extend(a56_attack_param_struct_unbox ?? (a56_attack_param_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x))).Invoke(a[5]),
                lasthp = (a57_attack_param_struct_unbox ?? (a57_attack_param_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[6]),
                abnormal_status_flag = (a58_attack_param_struct_unbox ?? (a58_attack_param_struct_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[7]),
                conditions = BoxerTags.Extend(a59_attack_param_struct_unbox ?? (a59_attack_param_struct_unbox = x => battle_condition_structExtensions.Unbox(BoxerTag<battle_condition_struct>.Tag, x))).Invoke(a[8]),
                combo = (a60_attack_param_struct_unbox ?? (a60_attack_param_struct_unbox = x => combo_structExtensions.Unbox(BoxerTag<combo_struct>.Tag, x)))(a[9]),
            };
        }
        public static object Box(this BoxerTag<attack_param_struct> tag, attack_param_struct x)
        {
            // The entries must stay in the same ten-slot order that Unbox reads. Six of the ten
            // are plain uint32 values, so a misordering among them would still decode without a
            // type mismatch.
            return new object[]
            {
                (a69_attack_param_struct_box ?? (a69_attack_param_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.objectid),
                (a70_attack_param_struct_box ?? (a70_attack_param_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.skillid),
                (a71_attack_param_struct_box ?? (a71_attack_param_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.skillactionid),
                (a72_attack_param_struct_box ?? (a72_attack_param_struct_box = y => vector2_xz_directionExtensions.Box(BoxerTag<vector2_xz_direction>.Tag, y))).Invoke(x.position),
                (a73_attack_param_struct_box ?? (a73_attack_param_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.targetobjectid),
                BoxerTags.Extend(a74_attack_param_struct_box ?? (a74_attack_param_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.damage),
                (a75_attack_param_struct_box ?? (a75_attack_param_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.lasthp),
                (a76_attack_param_struct_box ?? (a76_attack_param_struct_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.abnormal_status_flag),
                BoxerTags.Extend(a77_attack_param_struct_box ?? (a77_attack_param_struct_box = y => battle_condition_structExtensions.Box(BoxerTag<battle_condition_struct>.Tag, y))).Invoke(x.conditions),
                (a78_attack_param_struct_box ?? (a78_attack_param_struct_box = y => combo_structExtensions.Box(BoxerTag<combo_struct>.Tag, y))).Invoke(x.combo),
            };
        }
    }



    /// <summary>
    /// Serves result_campaign_point, which has ten slots. campaign_type and campaign_code are
    /// uint32. basepoint, addpoint, bonusrate, bonuspoint, getpoint and dropticket are signed
    /// int32. leveldata (7) is a campaign_bounty_struct wrapped by BoxerTags.Extend, and share (9)
    /// is a nested result_share_quest_struct.
    /// </summary>
    public static class result_campaign_pointExtensions
    {
        /// <summary>
        /// Boxer for a whole result_campaign_point, created on the first Add.
        /// </summary>
        static System.Func<result_campaign_point, object> a79_result_campaign_point_box;
        /// <summary>
        /// Slots 0 and 1 use the uint32 tag.
        /// </summary>
        static System.Func<IDecoded, uint32> a80_result_campaign_point_unbox;
        static System.Func<IDecoded, uint32> a81_result_campaign_point_unbox;
        /// <summary>
        /// Slots 2 to 6 and slot 8 use the int32 tag. The tag chosen for a slot here must match the
        /// one Box uses for the same slot.
        /// </summary>
        static System.Func<IDecoded, int32> a82_result_campaign_point_unbox;
        static System.Func<IDecoded, int32> a83_result_campaign_point_unbox;
        static System.Func<IDecoded, int32> a84_result_campaign_point_unbox;
        static System.Func<IDecoded, int32> a85_result_campaign_point_unbox;
        static System.Func<IDecoded, int32> a86_result_campaign_point_unbox;
        /// <summary>
        /// Bare element reader for slot 7 (leveldata). BoxerTags.Extend is applied around it on
        /// each Unbox call.
        /// </summary>
        static System.Func<IDecoded, campaign_bounty_struct> a87_result_campaign_point_unbox;
        static System.Func<IDecoded, int32> a88_result_campaign_point_unbox;
        /// <summary>
        /// Reads slot 9 (share) through result_share_quest_structExtensions.Unbox.
        /// </summary>
        static System.Func<IDecoded, result_share_quest_struct> a89_result_campaign_point_unbox;
        /// <summary>
        /// Writers mirror the readers slot for slot: uint32 for 0 and 1, int32 for 2 to 6 and 8,
        /// and nested converters for 7 and 9.
        /// </summary>
        static System.Func<uint32, object> a100_result_campaign_point_box;
        static System.Func<uint32, object> a101_result_campaign_point_box;
        static System.Func<int32, object> a102_result_campaign_point_box;
        static System.Func<int32, object> a103_result_campaign_point_box;
        static System.Func<int32, object> a104_result_campaign_point_box;
        static System.Func<int32, object> a105_result_campaign_point_box;
        static System.Func<int32, object> a106_result_campaign_point_box;
        /// <summary>
        /// Bare writer for slot 7, wrapped by Extend in Box.
        /// </summary>
        static System.Func<campaign_bounty_struct, object> a107_result_campaign_point_box;
        static System.Func<int32, object> a108_result_campaign_point_box;
        static System.Func<result_share_quest_struct, object> a109_result_campaign_point_box;
        public static void Add(this NetworkDataList<result_campaign_point> list, result_campaign_point element)
        {
            // Caches the boxer for whole result_campaign_point records.
            list.Add(element, a79_result_campaign_point_box ?? (a79_result_campaign_point_box = x => BoxerTag<result_campaign_point>.Tag.Box(x)));
        }
        public static result_campaign_point Unbox(this BoxerTag<result_campaign_point> tag, IDecoded o)
        {
            // Ten entries are expected. dropticket sits at index 8, after the nested leveldata
            // slot, not next to the other int32 values.
            var a = o.UnboxArray();
            // Slot 9 is decoded recursively by another extensions class, so a layout change there
            // affects this record's decoding as well.
            return new result_campaign_point()
            {
                campaign_type = (a80_result_campaign_point_unbox ?? (a80_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[0]),
                campaign_code = (a81_result_campaign_point_unbox ?? (a81_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<uint32>.Tag, x)))(a[1]),
                basepoint = (a82_result_campaign_point_unbox ?? (a82_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[2]),
                addpoint = (a83_result_campaign_point_unbox ?? (a83_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[3]),
                bonusrate = (a84_result_campaign_point_unbox ?? (a84_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[4]),
                bonuspoint = (a85_result_campaign_point_unbox ?? (a85_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[5]),
                getpoint = (a86_result_campaign_point_unbox ?? (a86_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[6]),
                leveldata = BoxerTags.Extend(a87_result_campaign_point_unbox ?? (a87_result_campaign_point_unbox = x => campaign_bounty_structExtensions.Unbox(BoxerTag<campaign_bounty_struct>.Tag, x))).Invoke(a[7]),
                dropticket = (a88_result_campaign_point_unbox ?? (a88_result_campaign_point_unbox = x => BoxerTags.Unbox(BoxerTag<int32>.Tag, x)))(a[8]),
                share = (a89_result_campaign_point_unbox ?? (a89_result_campaign_point_unbox = x => result_share_quest_structExtensions.Unbox(BoxerTag<result_share_quest_struct>.Tag, x)))(a[9]),
            };
        }
        public static object Box(this BoxerTag<result_campaign_point> tag, result_campaign_point x)
        {
            // Fields are written in declaration order from campaign_type through share, which is
            // exactly the order Unbox reads.
            return new object[]
            {
                (a100_result_campaign_point_box ?? (a100_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.campaign_type),
                (a101_result_campaign_point_box ?? (a101_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<uint32>.Tag, y))).Invoke(x.campaign_code),
                (a102_result_campaign_point_box ?? (a102_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.basepoint),
                (a103_result_campaign_point_box ?? (a103_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.addpoint),
                (a104_result_campaign_point_box ?? (a104_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.bonusrate),
                (a105_result_campaign_point_box ?? (a105_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.bonuspoint),
                (a106_result_campaign_point_box ?? (a106_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.getpoint),
                BoxerTags.Extend(a107_result_campaign_point_box ?? (a107_result_campaign_point_box = y => campaign_bounty_structExtensions.Box(BoxerTag<campaign_bounty_struct>.Tag, y))).Invoke(x.leveldata),
                (a108_result_campaign_point_box ?? (a108_result_campaign_point_box = y => BoxerTags.Box(BoxerTag<int32>.Tag, y))).Invoke(x.dropticket),
                (a109_result_campaign_point_box ?? (a109_result_campaign_point_box = y => result_share_quest_structExtensions.Box(BoxerTag<result_share_quest_struct>.Tag, y))).Invoke(x.share),
            };
        }
    }
}
