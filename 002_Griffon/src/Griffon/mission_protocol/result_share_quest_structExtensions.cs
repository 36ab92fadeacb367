/*
 * Converts result_share_quest_struct to and from a four-entry object array for NetworkDataList and
 * IDecoded. Box writes three Int32 damage values followed by a nested
 * result_share_destroy_bounty_struct. Unbox reads the decoded entries back by the same indices, so
 * both field orders must stay aligned. The nested value is boxed and unboxed by
 * result_share_destroy_bounty_structExtensions rather than by the generic BoxerTags converters.
 * Add hands an element to a NetworkDataList with a lambda that boxes it through the struct's
 * BoxerTag.
 */
namespace Griffon.mission_protocol
{
    public static class result_share_quest_structExtensions
    {
        public static void Add(this global::Griffon.Lorlavik.NetworkDataList<global::Griffon.mission_protocol.result_share_quest_struct> list, global::Griffon.mission_protocol.result_share_quest_struct element)
        {
            list.Add(element, x => global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_share_quest_struct>.Tag.Box(x));
        }
        /// <summary>
        /// Rebuilds the struct from a decoded value laid out the way Box writes it.
        /// </summary>
        public static global::Griffon.mission_protocol.result_share_quest_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_share_quest_struct> tag, global::Griffon.Lorlavik.IDecoded o)
        {
            // Entries 0 through 3 are read, so the decoded value must hold at least four entries
            // in Box's order.
            var array = o.UnboxArray();
            return new global::Griffon.mission_protocol.result_share_quest_struct
            {
                // Slot map: 0 damage, 1 damagepoint and 2 totaldamagepoint, all signed Int32
                // rather than the UInt32 used by counters in the other result structs. Slot 3 is
                // destroy_bounty, which is decoded by its own extension class.
                damage =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.Int32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.Int32>.Tag, x)))
                    (array[0])
                ,
                damagepoint =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.Int32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.Int32>.Tag, x)))
                    (array[1])
                ,
                totaldamagepoint =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.Int32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.Int32>.Tag, x)))
                    (array[2])
                ,
                destroy_bounty =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::Griffon.mission_protocol.result_share_destroy_bounty_struct>)
                        (x => global::Griffon.mission_protocol.result_share_destroy_bounty_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_share_destroy_bounty_struct>.Tag, x)))
                    (array[3])

            };
        }
        /// <summary>
        /// Emits the array in the same slot order that Unbox reads.
        /// </summary>
        public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_share_quest_struct> tag, global::Griffon.mission_protocol.result_share_quest_struct x)
        {
            // Each entry's converter must be the same kind Unbox uses for that slot. Here that is
            // the Int32 converter for slots 0 to 2 and
            // result_share_destroy_bounty_structExtensions for slot 3.
            return new object[]
            {
                ((global::System.Func<global::System.Int32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.Int32>.Tag, y)))
                (x.damage)
                ,
                ((global::System.Func<global::System.Int32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.Int32>.Tag, y)))
                (x.damagepoint)
                ,
                ((global::System.Func<global::System.Int32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.Int32>.Tag, y)))
                (x.totaldamagepoint)
                ,
                ((global::System.Func<global::Griffon.mission_protocol.result_share_destroy_bounty_struct, object>)
                    (y => global::Griffon.mission_protocol.result_share_destroy_bounty_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_share_destroy_bounty_struct>.Tag, y)))
                (x.destroy_bounty)

            };
        }
    }
}
