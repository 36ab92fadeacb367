/*
 * Converts questid_struct, a pair of quest code and difficulty, to and from a two-slot object
 * array, and Add registers Box as the list's element converter.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class questid_structExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<questid_struct> list, questid_struct element)
    {
      // The converter reaches Box below through the static Tag, so list entries use the same
      // layout that Unbox expects.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<questid_struct>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.questid_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.questid_struct> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.questid_struct{
          // Both slots are uint, so swapping master_quest_code at 0 and difficulty at 1 would
          // still compile but would exchange the two values.
          master_quest_code=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[0]),
          difficulty=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[1])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.questid_struct> tag, global::Griffon.mission_protocol.questid_struct x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.master_quest_code),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.difficulty)
      };
    }
  }
}
