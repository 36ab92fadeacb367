/*
 * Converts respawn_param_struct to and from an eight-entry object array, with one entry per field
 * in declaration order. Seven fields are boxed with the uint BoxerTag, and respawntime at index 6
 * uses the ulong one. Box and Unbox must therefore agree on each position and on the tag used
 * there. Add gives a NetworkDataList the struct plus a delegate that calls Box.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class respawn_param_structExtensions
    {
        public static void Add
            (this NetworkDataList<respawn_param_struct> list,
             respawn_param_struct element)
        {
            list.Add(element, x => BoxerTag<respawn_param_struct>.Tag.Box(x));
        }

        public static respawn_param_struct Unbox
            (this BoxerTag<respawn_param_struct> tag, IDecoded o)
        {
            // Index map: 0 playerobjectid, 1 last_respawncount, 2 max_respawncount, 3 coinnum, 4
            // respawn_need_stone, 5 stone, 6 respawntime, 7 coin_consumption_mode. A new field
            // needs the same slot here and in the array built by Box.
            var array = o.UnboxArray();
            return new respawn_param_struct() { 
                 playerobjectid = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                last_respawncount = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[1]),
                max_respawncount = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[2]),
                coinnum = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[3]),
                respawn_need_stone = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[4]),
                stone = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[5]),
                respawntime = ((Func<IDecoded, ulong>)(
                    x => BoxerTags.Unbox(BoxerTag<ulong>.Tag,x)
                ))(array[6]),
                coin_consumption_mode = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[7])
            };
        }

        public static object Box
            (this BoxerTag<respawn_param_struct> tag,
             respawn_param_struct x)
        {
            // respawntime is the only ulong field. Changing its type means changing the tag at
            // index 6 in both Box and Unbox; otherwise the entry would be read with a different
            // unboxer than the one that wrote it.
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.playerobjectid)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.last_respawncount)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.max_respawncount)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.coinnum)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.respawn_need_stone)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.stone)
,
                ((Func<ulong, object>)(
                    y => BoxerTags.Box(BoxerTag<ulong>.Tag,y)
                ))(x.respawntime)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.coin_consumption_mode)
            };
        }
    }
}
