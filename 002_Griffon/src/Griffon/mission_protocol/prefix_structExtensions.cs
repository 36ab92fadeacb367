/*
 * Round-trips prefix_struct through a two-entry object array. Box writes masterid and then level,
 * each boxed as a uint, and Unbox reads them back from indexes 0 and 1. Add gives a
 * NetworkDataList the struct with a Box delegate.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class prefix_structExtensions
    {
        public static void Add
            (this NetworkDataList<prefix_struct> list,
             prefix_struct element)
        {
            list.Add(element, x => BoxerTag<prefix_struct>.Tag.Box(x));
        }

        public static prefix_struct Unbox
            (this BoxerTag<prefix_struct> tag, IDecoded o)
        {
            // Both fields are uint, so if Box and Unbox disagreed on order nothing would fail;
            // masterid and level would just be swapped.
            var array = o.UnboxArray();
            return new prefix_struct() { 
                 masterid = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                level = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[1])
            };
        }

        public static object Box
            (this BoxerTag<prefix_struct> tag,
             prefix_struct x)
        {
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.masterid)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.level)
            };
        }
    }
}
