/*
 * Converts charge_move_struct to and from a six-slot object array. Scalar fields go straight
 * through BoxerTags. The two vector fields go to their own extension classes, and the two repeated
 * fields are converted with BoxerTags.Extend, so one call here walks the whole nested structure.
 * Box and Unbox must list the slots in the same order.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class charge_move_structExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<charge_move_struct> list, charge_move_struct element)
    {
      // As in the other Add extensions, the list stores the element together with a converter that
      // calls Box below.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<charge_move_struct>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.charge_move_struct Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.charge_move_struct> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.charge_move_struct{
          objectid=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[0]),
          position=global::Griffon.mission_protocol.vector2_xz_directionExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.vector2_xz_direction>.Tag, data[1]),
          velocity=global::Griffon.mission_protocol.vector2_xzExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.vector2_xz>.Tag, data[2]),
          charge_level=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[3]),
          conditions=global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.battle_condition_struct>(x => global::Griffon.mission_protocol.battle_condition_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.battle_condition_struct>.Tag, x)).Invoke(data[4]),
          privateflag=global::Griffon.Lorlavik.BoxerTags.Extend<uint>(x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(data[5])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.charge_move_struct> tag, global::Griffon.mission_protocol.charge_move_struct x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.objectid),
          global::Griffon.mission_protocol.vector2_xz_directionExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.vector2_xz_direction>.Tag, x.position),
          global::Griffon.mission_protocol.vector2_xzExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.vector2_xz>.Tag, x.velocity),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.charge_level),
          global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.battle_condition_struct>(y => global::Griffon.mission_protocol.battle_condition_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.battle_condition_struct>.Tag, y)).Invoke(x.conditions),
          global::Griffon.Lorlavik.BoxerTags.Extend<uint>(y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, y)).Invoke(x.privateflag)
      };
    }
  }
}
