/*
 * Converts vector2_xz_direction, two float coordinates plus a uint direction, to and from a
 * three-slot object array. charge_move_struct uses it for its position field.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class vector2_xz_directionExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<vector2_xz_direction> list, vector2_xz_direction element)
    {
      // The list gets the element and a converter that calls Box below through the static Tag.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<vector2_xz_direction>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.vector2_xz_direction Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.vector2_xz_direction> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.vector2_xz_direction{
          // Coordinates use the float tag and direction uses the uint tag in slot 2. The order is
          // x, z, direction in both methods.
          x=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<float>.Tag, data[0]),
          z=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<float>.Tag, data[1]),
          direction=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[2])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.vector2_xz_direction> tag, global::Griffon.mission_protocol.vector2_xz_direction x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<float>.Tag, x.x),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<float>.Tag, x.z),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.direction)
      };
    }
  }
}
