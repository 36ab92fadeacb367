/*
 * Packs quest_evaluation_struct into a three-entry object array of type, rank and value, and
 * unpacks it from the same positions. Every field goes through the uint BoxerTag. Add passes the
 * struct to a NetworkDataList along with a delegate that calls Box, so the list holds both the
 * value and the means to convert it.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class quest_evaluation_structExtensions
    {
        public static void Add
            (this NetworkDataList<quest_evaluation_struct> list,
             quest_evaluation_struct element)
        {
            list.Add(element, x => BoxerTag<quest_evaluation_struct>.Tag.Box(x));
        }

        public static quest_evaluation_struct Unbox
            (this BoxerTag<quest_evaluation_struct> tag, IDecoded o)
        {
            // Indexes 0, 1 and 2 must follow the order Box writes. All three are uint, so a
            // reordering would not raise an error; it would quietly swap type, rank and value.
            var array = o.UnboxArray();
            return new quest_evaluation_struct() { 
                 type = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                rank = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[1]),
                value = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[2])
            };
        }

        public static object Box
            (this BoxerTag<quest_evaluation_struct> tag,
             quest_evaluation_struct x)
        {
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.type)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.rank)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.value)
            };
        }
    }
}
