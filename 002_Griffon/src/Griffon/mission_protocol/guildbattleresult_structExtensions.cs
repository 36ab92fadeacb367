/*
 * Converts guildbattleresult_struct to and from a nine-entry object array for use with
 * NetworkDataList and IDecoded. Box writes each field in a fixed order through a converter chosen
 * by the field's type, and Unbox reads the decoded array back by the same indices. The two field
 * orders must therefore match exactly: moving or inserting a field in only one of them shifts
 * every later value onto the wrong slot or type. Boolean, String and UInt32 fields use the generic
 * BoxerTags converters. The four score and ranking fields are fluctuation_struct values, which are
 * passed to fluctuation_structExtensions for their own nested boxing.
 */
namespace Griffon.mission_protocol
{
    public static class guildbattleresult_structExtensions
    {
        /// <summary>
        /// Passes the element to the list together with a lambda that boxes it through this
        /// struct's BoxerTag, so the list receives both the value and a way to convert it.
        /// </summary>
        public static void Add(this global::Griffon.Lorlavik.NetworkDataList<global::Griffon.mission_protocol.guildbattleresult_struct> list, global::Griffon.mission_protocol.guildbattleresult_struct element)
        {
            list.Add(element, x => global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.guildbattleresult_struct>.Tag.Box(x));
        }
        /// <summary>
        /// Rebuilds the struct from a decoded value laid out the way Box writes it, with one entry
        /// per field.
        /// </summary>
        public static global::Griffon.mission_protocol.guildbattleresult_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.guildbattleresult_struct> tag, global::Griffon.Lorlavik.IDecoded o)
        {
            // The decoded value is turned into its entries once and then indexed 0 through 8, so
            // it must hold at least nine entries in Box's order.
            var array = o.UnboxArray();
            return new global::Griffon.mission_protocol.guildbattleresult_struct
            {
                // Slot map: 0 isguildbattle, 1 guildname, 2 roomname, 3 point, 4 bonus, 5
                // guild_score, 6 guild_ranking, 7 personal_score, 8 personal_ranking. Slots 5 to 8
                // each hold a nested boxed fluctuation_struct, which fluctuation_structExtensions
                // decodes.
                isguildbattle =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.Boolean>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.Boolean>.Tag, x)))
                    (array[0])
                ,
                guildname =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.String>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.String>.Tag, x)))
                    (array[1])
                ,
                roomname =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.String>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.String>.Tag, x)))
                    (array[2])
                ,
                point =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[3])
                ,
                bonus =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, global::System.UInt32>)
                        (x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, x)))
                    (array[4])
                ,
                guild_score =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, fluctuation_struct>)
                        (x => fluctuation_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, x)))
                    (array[5])
                ,
                guild_ranking =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, fluctuation_struct>)
                        (x => fluctuation_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, x)))
                    (array[6])
                ,
                personal_score =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, fluctuation_struct>)
                        (x => fluctuation_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, x)))
                    (array[7])
                ,
                personal_ranking =
                    ((global::System.Func<global::Griffon.Lorlavik.IDecoded, fluctuation_struct>)
                        (x => fluctuation_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, x)))
                    (array[8])

            };
        }
        /// <summary>
        /// Emits the fields as an object array in the same slot order that Unbox reads. Each
        /// element is already boxed by the converter for that field's type.
        /// </summary>
        public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.guildbattleresult_struct> tag, global::Griffon.mission_protocol.guildbattleresult_struct x)
        {
            // Each entry casts a lambda to a typed Func and invokes it immediately, so every field
            // passes through exactly one converter. Adding a field means adding one such entry
            // here at the same position it takes in Unbox.
            return new object[]
            {
                ((global::System.Func<global::System.Boolean, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.Boolean>.Tag, y)))
                (x.isguildbattle)
                ,
                ((global::System.Func<global::System.String, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.String>.Tag, y)))
                (x.guildname)
                ,
                ((global::System.Func<global::System.String, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.String>.Tag, y)))
                (x.roomname)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.point)
                ,
                ((global::System.Func<global::System.UInt32, object>)
                    (y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<global::System.UInt32>.Tag, y)))
                (x.bonus)
                ,
                ((global::System.Func<fluctuation_struct, object>)
                    (y => fluctuation_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, y)))
                (x.guild_score)
                ,
                ((global::System.Func<fluctuation_struct, object>)
                    (y => fluctuation_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, y)))
                (x.guild_ranking)
                ,
                ((global::System.Func<fluctuation_struct, object>)
                    (y => fluctuation_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, y)))
                (x.personal_score)
                ,
                ((global::System.Func<fluctuation_struct, object>)
                    (y => fluctuation_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<fluctuation_struct>.Tag, y)))
                (x.personal_ranking)

            };
        }
    }
}
