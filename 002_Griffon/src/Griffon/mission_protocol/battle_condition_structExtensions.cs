/*
 * Converts battle_condition_struct to and from a positional object array. Box writes its three
 * fields in a fixed order, Unbox reads them back by the same indexes, and Add gives Box to
 * NetworkDataList as the element converter. charge_move_struct's conversion calls these methods
 * for each condition.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class battle_condition_structExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<battle_condition_struct> list, battle_condition_struct element)
    {
      // The list receives the raw element plus a converter, and that converter is this file's Box,
      // reached through the static Tag instance.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<battle_condition_struct>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.battle_condition_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.battle_condition_struct> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.battle_condition_struct{
          // Slot indexes must match Box: 0 is the owner id, 1 the condition id and 2 the time as a
          // ulong. Slots 0 and 1 are both uint, so swapping them would still compile.
          ownerobjectid=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[0]),
          master_condtion_id=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[1]),
          time=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<ulong>.Tag, data[2])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.battle_condition_struct> tag, global::Griffon.mission_protocol.battle_condition_struct x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.ownerobjectid),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.master_condtion_id),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<ulong>.Tag, x.time)
      };
    }
  }
}
