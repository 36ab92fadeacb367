/*
 * Converts teaminformation to and from a six-entry object array. It is the only struct among these
 * that carries strings: teamname and teamguildname, at indexes 2 and 3, go through the string
 * BoxerTag, and the other four fields go through the uint one. Box writes the fields in
 * declaration order and Unbox reads the same indexes. Add gives a NetworkDataList the struct
 * together with a Box delegate.
 */
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol
{
    public static class teaminformationExtensions
    {
        public static void Add
            (this NetworkDataList<teaminformation> list,
             teaminformation element)
        {
            list.Add(element, x => BoxerTag<teaminformation>.Tag.Box(x));
        }

        public static teaminformation Unbox
            (this BoxerTag<teaminformation> tag, IDecoded o)
        {
            // Index map: 0 teamid, 1 team_potential, 2 teamname, 3 teamguildname, 4 guildid, 5
            // guildallianceid. The uint and string slots sit in blocks, so a shift of one position
            // would pair a string entry with the uint unboxer.
            var array = o.UnboxArray();
            return new teaminformation() { 
                 teamid = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[0]),
                team_potential = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[1]),
                teamname = ((Func<IDecoded, string>)(
                    x => BoxerTags.Unbox(BoxerTag<string>.Tag,x)
                ))(array[2]),
                teamguildname = ((Func<IDecoded, string>)(
                    x => BoxerTags.Unbox(BoxerTag<string>.Tag,x)
                ))(array[3]),
                guildid = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[4]),
                guildallianceid = ((Func<IDecoded, uint>)(
                    x => BoxerTags.Unbox(BoxerTag<uint>.Tag,x)
                ))(array[5])
            };
        }

        public static object Box
            (this BoxerTag<teaminformation> tag,
             teaminformation x)
        {
            // The order of this array is what Unbox depends on; moving a field here means moving
            // its index there too.
            return new object[]{
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.teamid)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.team_potential)
,
                ((Func<string, object>)(
                    y => BoxerTags.Box(BoxerTag<string>.Tag,y)
                ))(x.teamname)
,
                ((Func<string, object>)(
                    y => BoxerTags.Box(BoxerTag<string>.Tag,y)
                ))(x.teamguildname)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.guildid)
,
                ((Func<uint, object>)(
                    y => BoxerTags.Box(BoxerTag<uint>.Tag,y)
                ))(x.guildallianceid)
            };
        }
    }
}
