/*
 * Converts result_help_quest_struct to and from a four-entry object array for NetworkDataList and
 * IDecoded. Box writes ishelpquest and then three UInt32 counters in a fixed order, and Unbox
 * reads them back by the same indices. Add gives a NetworkDataList the struct together with a
 * lambda that boxes it through the struct's BoxerTag. All four fields are primitives, so no other
 * struct's extension class is involved.
 */
namespace Griffon.mission_protocol
{
    public static class result_help_quest_structExtensions
    {
        public static void Add(this global::Griffon.Lorlavik.NetworkDataList<global::Griffon.mission_protocol.result_help_quest_struct> list, global::Griffon.mission_protocol.result_help_quest_struct element)
        {
            list.Add(element, x => global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_help_quest_struct>.Tag.Box(x));
        }
        public static global::Griffon.mission_protocol.result_help_quest_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_help_quest_struct> tag, global::Griffon.Lorlavik.IDecoded o)
        {
            // Entries 0 through 3 are read, so the decoded value must hold at least four entries,
            // in Box's order.
            var array = o.UnboxArray();
            return new global::Griffon.mission_protocol.result_help_quest_struct
            {
                // Slot map: 0 ishelpquest as Boolean, then 1 lastgtpointcount, 2 havepoint and 3
                // addpoint as UInt32. Changing a field's type here means changing the matching
                // converter in Box as well, so the two sides keep agreeing.
                ishelpquest =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.Boolean>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.Boolean>.Tag, x)))
                    (array[0])
                ,
                lastgtpointcount =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[1])
                ,
                havepoint =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[2])
                ,
                addpoint =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[3])

            };
        }
        /// <summary>
        /// Builds the array in the same slot order that Unbox reads, with one boxed entry per
        /// field.
        /// </summary>
        public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_help_quest_struct> tag, global::Griffon.mission_protocol.result_help_quest_struct x)
        {
            // Only position identifies a field. Reordering these entries without the same change
            // in Unbox would, for example, hand havepoint's value to addpoint, since both are
            // UInt32 and nothing would catch the swap.
            return new object[]
            {
                ((global::System.Func<global::System.Boolean, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.Boolean>.Tag, y)))
                (x.ishelpquest)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.lastgtpointcount)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.havepoint)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.addpoint)

            };
        }
    }
}
