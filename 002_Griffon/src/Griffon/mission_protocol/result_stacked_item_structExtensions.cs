/*
 * Converts result_stacked_item_struct, a type and value pair of uints, to and from a two-slot
 * object array, and Add hands Box to NetworkDataList as the converter.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class result_stacked_item_structExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<result_stacked_item_struct> list, result_stacked_item_struct element)
    {
      // The element is stored together with a converter that calls Box below through the static
      // Tag.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<result_stacked_item_struct>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.result_stacked_item_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_stacked_item_struct> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.result_stacked_item_struct{
          // Example: type 2 and value 500 box as {Box(2), Box(500)}. Unbox maps data[0] back to
          // type and data[1] to value, so both methods must keep that order.
          type=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[0]),
          value=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[1])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.result_stacked_item_struct> tag, global::Griffon.mission_protocol.result_stacked_item_struct x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.type),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.value)
      };
    }
  }
}
