/*
 * Converts levelupstatus_struct to and from a seven-entry object array used with NetworkDataList
 * and IDecoded. Box lists the fields in a fixed order and Unbox reads the decoded entries back by
 * the same indices, so both orders must change together. Five UInt32 fields go through the generic
 * BoxerTags converter. buildups is a UInt32 array, whose per-element converter is lifted to
 * whole-array form by BoxerTags.Extend. newskills is a single lerning_skill_struct, handled by
 * lerning_skill_structExtensions. Add gives a NetworkDataList the struct together with a lambda
 * that boxes it through the struct's BoxerTag.
 */
namespace Griffon.mission_protocol
{
    public static class levelupstatus_structExtensions
    {
        public static void Add(this global::Griffon.Lorlavik.NetworkDataList<global::Griffon.mission_protocol.levelupstatus_struct> list, global::Griffon.mission_protocol.levelupstatus_struct element)
        {
            // The list gets the element and a converter for it in one call, so callers never box
            // the struct themselves.
            list.Add(element, x => global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.levelupstatus_struct>.Tag.Box(x));
        }
        /// <summary>
        /// Rebuilds the struct positionally from a decoded value shaped the way Box writes it.
        /// </summary>
        public static global::Griffon.mission_protocol.levelupstatus_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.levelupstatus_struct> tag, global::Griffon.Lorlavik.IDecoded o)
        {
            // Entries 0 through 6 are read below, so the decoded value must hold at least seven
            // entries in Box's order.
            var array = o.UnboxArray();
            return new global::Griffon.mission_protocol.levelupstatus_struct
            {
                // Slot map: 0 level, 1 required_exp, 2 total_exp, 3 max_hp, 4 skill_point, 5
                // buildups, 6 newskills. For slot 5, the per-element UInt32 unboxer is passed to
                // Extend. The Invoke of the result, cast to a Func returning UInt32[], decodes the
                // whole array from that one entry. newskills is decoded as a single
                // lerning_skill_struct, not an array.
                level =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[0])
                ,
                required_exp =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[1])
                ,
                total_exp =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[2])
                ,
                max_hp =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[3])
                ,
                skill_point =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[4])
                ,
                buildups =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32[]>)
                        (global::Griffon.Lorlavik.BoxerTags.Extend<global::System.UInt32>(
                            (global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                            (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x))).Invoke))
                    (array[5])
                ,
                newskills =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::Griffon.mission_protocol.lerning_skill_struct>)
                        (x => global::Griffon.mission_protocol.lerning_skill_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.lerning_skill_struct>.Tag, x)))
                    (array[6])

            };
        }
        /// <summary>
        /// Produces the seven-entry array in the same slot order that Unbox reads.
        /// </summary>
        public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.levelupstatus_struct> tag, global::Griffon.mission_protocol.levelupstatus_struct x)
        {
            // The buildups entry mirrors Unbox: Extend wraps the per-element UInt32 boxer, so the
            // whole array becomes one boxed entry at slot 5. This keeps the following newskills
            // entry at slot 6, where Unbox looks for it.
            return new object[]
            {
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.level)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.required_exp)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.total_exp)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.max_hp)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.skill_point)
                ,
                ((global::System.Func<global::System.UInt32[], object>)
                    (global::Griffon.Lorlavik.BoxerTags.Extend<global::System.UInt32>(
                        (global::System.Func<global::System.UInt32, object>)
                        (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y))).Invoke))
                (x.buildups)
                ,
                ((global::System.Func<global::Griffon.mission_protocol.lerning_skill_struct, object>)
                    (y => global::Griffon.mission_protocol.lerning_skill_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.lerning_skill_struct>.Tag, y)))
                (x.newskills)

            };
        }
    }
}
