/*
 * Maps clear_condition_struct to a two-entry object array and back: index 0 is dataid as a uint
 * and index 1 is delaytime as a float. Add hands a NetworkDataList the struct together with a
 * delegate that calls Box.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class clear_condition_structExtensions
    {
        public static void Add
            (this NetworkDataList<clear_condition_struct> list,
             clear_condition_struct element)
        {
            list.Add(element, x => BoxerTag<clear_condition_struct>.Tag.Box(x));
        }

        public static clear_condition_struct Unbox
            (this BoxerTag<clear_condition_struct> tag, IDecoded o)
        {
            // Unbox relies only on index order, so swapping entries in Box without doing the same
            // here would send the float entry to the uint unboxer.
            var array = o.UnboxArray();
            return new clear_condition_struct() { 
                 dataid = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                delaytime = ((Func<IDecoded, float>)(
                    x => BoxerTags.Unbox(BoxerTag<float>.Tag,x)
                ))(array[1])
            };
        }

        public static object Box
            (this BoxerTag<clear_condition_struct> tag,
             clear_condition_struct x)
        {
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.dataid)
,
                ((Func<float, object>)(
                    y => BoxerTags.Box(BoxerTag<float>.Tag,y)
                ))(x.delaytime)
            };
        }
    }
}
