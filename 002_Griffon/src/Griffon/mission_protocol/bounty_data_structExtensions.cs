/*
 * Converts bounty_data_struct values to and from a positional object array. Box writes the five
 * uint fields in a fixed order, and Unbox reads them back from the same indexes. Add appends a
 * struct to a NetworkDataList together with a delegate that calls Box. Every field goes through
 * the uint BoxerTag, so the index order shared by Box and Unbox is the only thing linking the two
 * and must stay in step.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class bounty_data_structExtensions
    {
        public static void Add
            (this NetworkDataList<bounty_data_struct> list,
             bounty_data_struct element)
        {
            // The list gets the struct together with a delegate that wraps Box below, not a value
            // that is already boxed.
            list.Add(element, x => BoxerTag<bounty_data_struct>.Tag.Box(x));
        }

        public static bounty_data_struct Unbox
            (this BoxerTag<bounty_data_struct> tag, IDecoded o)
        {
            // Reads by position: index 0 is basevalue, 1 dropvalue, 2 rank_bonus, 3 penalty and 4
            // totalvalue, the same order Box writes. Only the first five entries are read, and any
            // extra entries are ignored.
            var array = o.UnboxArray();
            return new bounty_data_struct() { 
                 basevalue = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                dropvalue = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[1]),
                rank_bonus = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[2]),
                penalty = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[3]),
                totalvalue = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[4])
            };
        }

        public static object Box
            (this BoxerTag<bounty_data_struct> tag,
             bounty_data_struct x)
        {
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.basevalue)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.dropvalue)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.rank_bonus)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.penalty)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.totalvalue)
            };
        }
    }
}
