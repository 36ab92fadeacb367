/*
 * Converts lerning_skill_struct to and from a two-slot object array, with the slot number first
 * and the skill id second, and registers Box as the element converter in Add.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class lerning_skill_structExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<lerning_skill_struct> list, lerning_skill_struct element)
    {
      // The list keeps the element along with this converter, which calls Box below through the
      // static Tag.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<lerning_skill_struct>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.lerning_skill_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.lerning_skill_struct> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.lerning_skill_struct{
          // Example: slotno 3 and skillid 120 box as {Box(3), Box(120)}. Reading data[0] and
          // data[1] here gives the same two values back only while both methods keep this order.
          slotno=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[0]),
          skillid=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[1])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.lerning_skill_struct> tag, global::Griffon.mission_protocol.lerning_skill_struct x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.slotno),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.skillid)
      };
    }
  }
}
