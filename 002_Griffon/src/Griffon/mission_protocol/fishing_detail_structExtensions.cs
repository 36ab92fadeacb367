/*
 * Converts fishing_detail_struct to and from a positional object-array form used with
 * NetworkDataList and IDecoded. Box wraps the single field dummy in a one-element array. Unbox
 * reads dummy back from index 0 of the decoded array. Add hands a struct to a NetworkDataList
 * together with a lambda that boxes it through the struct's BoxerTag.
 */
namespace Griffon.mission_protocol
{
    public static class fishing_detail_structExtensions
    {
        public static void Add(this global::Griffon.Lorlavik.NetworkDataList<global::Griffon.mission_protocol.fishing_detail_struct> list, global::Griffon.mission_protocol.fishing_detail_struct element)
        {
            list.Add(element, x => global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.fishing_detail_struct>.Tag.Box(x));
        }
        public static global::Griffon.mission_protocol.fishing_detail_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.fishing_detail_struct> tag, global::Griffon.Lorlavik.IDecoded o)
        {
            // Fields are matched by position only, so index 0 here must stay the slot that Box
            // writes dummy into.
            var array = o.UnboxArray();
            return new global::Griffon.mission_protocol.fishing_detail_struct
            {
                dummy =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[0])

            };
        }
        public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.fishing_detail_struct> tag, global::Griffon.mission_protocol.fishing_detail_struct x)
        {
            // Even a single field is returned as an array, which gives the same shape the other
            // struct converters produce.
            return new object[]
            {
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.dummy)
            };
        }
    }
}
