/*
 * Converts inspiration_skill_struct to and from a three-slot object array for NetworkDataList. The
 * array holds two uint fields and a nested passiveskill_struct, whose own conversion lives in
 * passiveskill_structExtensions. Box and Unbox must agree on slot order.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class inspiration_skill_structExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<inspiration_skill_struct> list, inspiration_skill_struct element)
    {
      // Passes the element along with a converter that reaches Box below through the static Tag.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<inspiration_skill_struct>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.inspiration_skill_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.inspiration_skill_struct> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.inspiration_skill_struct{
          // Slot 0 is objectid and slot 1 is isfirstinspiration, both uint. isfirstinspiration is
          // carried with the uint tag, so its boxed form is a number, not a bool.
          objectid=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[0]),
          isfirstinspiration=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[1]),
          inspirationskill=global::Griffon.mission_protocol.passiveskill_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.passiveskill_struct>.Tag, data[2])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.inspiration_skill_struct> tag, global::Griffon.mission_protocol.inspiration_skill_struct x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.objectid),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.isfirstinspiration),
          global::Griffon.mission_protocol.passiveskill_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.passiveskill_struct>.Tag, x.inspirationskill)
      };
    }
  }
}
