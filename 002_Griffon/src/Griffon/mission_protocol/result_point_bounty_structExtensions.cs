/*
 * Converts result_point_bounty_struct to a three-entry object array and back: point as a uint,
 * then two arrays of nested structs. For each array, BoxerTags.Extend takes the per-element Box or
 * Unbox of result_stacked_item_struct or equip_item_struct and returns a function over the whole
 * array. Nested conversion is therefore delegated to those types' own extension classes. Add hands
 * a NetworkDataList the struct with a Box delegate.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class result_point_bounty_structExtensions
    {
        public static void Add
            (this NetworkDataList<result_point_bounty_struct> list,
             result_point_bounty_struct element)
        {
            list.Add(element, x => BoxerTag<result_point_bounty_struct>.Tag.Box(x));
        }

        public static result_point_bounty_struct Unbox
            (this BoxerTag<result_point_bounty_struct> tag, IDecoded o)
        {
            // Index 1 holds the stacked items and index 2 the equip items, each decoded element by
            // element through the matching Unbox. The element type at each index must match the
            // one Box uses at that index.
            var array = o.UnboxArray();
            return new result_point_bounty_struct() { 
                 point = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                bounty_stacked_item = ((Func<IDecoded, result_stacked_item_struct[]>)(
                    BoxerTags.Extend<result_stacked_item_struct>(x=> result_stacked_item_structExtensions.Unbox(BoxerTag<result_stacked_item_struct>.Tag,x)).Invoke
                ))(array[1]),
                bounty_equip_item = ((Func<IDecoded, equip_item_struct[]>)(
                    BoxerTags.Extend<equip_item_struct>(x=> equip_item_structExtensions.Unbox(BoxerTag<equip_item_struct>.Tag,x)).Invoke
                ))(array[2])
            };
        }

        public static object Box
            (this BoxerTag<result_point_bounty_struct> tag,
             result_point_bounty_struct x)
        {
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.point)
,
                ((Func<result_stacked_item_struct[], object>)(
                    BoxerTags.Extend<result_stacked_item_struct>(y=> result_stacked_item_structExtensions.Box(BoxerTag<result_stacked_item_struct>.Tag,y)).Invoke
                ))(x.bounty_stacked_item)
,
                ((Func<equip_item_struct[], object>)(
                    BoxerTags.Extend<equip_item_struct>(y=> equip_item_structExtensions.Box(BoxerTag<equip_item_struct>.Tag,y)).Invoke
                ))(x.bounty_equip_item)
            };
        }
    }
}
