/*
 * Boxes skill_cooltime_struct as a two-entry object array, with skillid as a uint at index 0 and
 * time as a ulong at index 1, and unboxes it from the same positions. Add gives a NetworkDataList
 * the struct with a Box delegate.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class skill_cooltime_structExtensions
    {
        public static void Add
            (this NetworkDataList<skill_cooltime_struct> list,
             skill_cooltime_struct element)
        {
            list.Add(element, x => BoxerTag<skill_cooltime_struct>.Tag.Box(x));
        }

        public static skill_cooltime_struct Unbox
            (this BoxerTag<skill_cooltime_struct> tag, IDecoded o)
        {
            // The types differ by index, so each position must use the same tag Box used there.
            // Reading index 1 with the uint tag would not match the ulong that was written.
            var array = o.UnboxArray();
            return new skill_cooltime_struct() { 
                 skillid = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                time = ((Func<IDecoded, ulong>)(
                    x => BoxerTags.Unbox(BoxerTag<ulong>.Tag,x)
                ))(array[1])
            };
        }

        public static object Box
            (this BoxerTag<skill_cooltime_struct> tag,
             skill_cooltime_struct x)
        {
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.skillid)
,
                ((Func<ulong, object>)(
                    y => BoxerTags.Box(BoxerTag<ulong>.Tag,y)
                ))(x.time)
            };
        }
    }
}
