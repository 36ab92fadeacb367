/*
 * Converts playerinformation, the largest record here, to and from a nine-slot object array.
 * Scalars go through BoxerTags with their exact type, and nested records (personal data, avatar,
 * base info) go to their own extension classes. The three repeated fields use BoxerTags.Extend
 * with a per-element converter. Unbox reads slots 0 to 8 by index, so Box must emit them in the
 * same order, and Add registers Box as the converter for NetworkDataList.
 */
using pb = global::ProtoBuf;
using pbr = global::ProtoBuf.ProtoReader;
using pbw = global::ProtoBuf.ProtoWriter;

namespace Griffon.mission_protocol
{
  public static class playerinformationExtensions
  {
    public static void Add(this global::Griffon.Lorlavik.NetworkDataList<playerinformation> list, playerinformation element)
    {
      // Stores the element together with a converter that calls Box below through the static Tag.
      list.Add(element, (x) => global::Griffon.Lorlavik.BoxerTag<playerinformation>.Tag.Box(x));
    }
    public static global::Griffon.mission_protocol.playerinformation Unbox(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.playerinformation> tag, global::Griffon.Lorlavik.IDecoded o)
    {
      var data = o.UnboxArray();
      return new global::Griffon.mission_protocol.playerinformation{
          // slotno is boxed with the int tag, unlike the uint slotno of lerning_skill_struct. The
          // tag type must match the field type in both Unbox and Box.
          slotno=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<int>.Tag, data[0]),
          objectid=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[1]),
          personaldata=global::Griffon.mission_protocol.personalinformation_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.personalinformation_struct>.Tag, data[2]),
          playertype=global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, data[3]),
          avatar=global::Griffon.mission_protocol.avatar_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.avatar_struct>.Tag, data[4]),
          skills=global::Griffon.Lorlavik.BoxerTags.Extend<uint>(x => global::Griffon.Lorlavik.BoxerTags.Unbox(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x)).Invoke(data[5]),
          passiveskills=global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.passiveskill_struct>(x => global::Griffon.mission_protocol.passiveskill_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.passiveskill_struct>.Tag, x)).Invoke(data[6]),
          equip_item=global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.equip_item_struct>(x => global::Griffon.mission_protocol.equip_item_structExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.equip_item_struct>.Tag, x)).Invoke(data[7]),
          baseinfo=global::Griffon.mission_protocol.baseinformationExtensions.Unbox(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.baseinformation>.Tag, data[8])
      };
    }
    public static object Box(this global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.playerinformation> tag, global::Griffon.mission_protocol.playerinformation x)
    {
      return new object[]{
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<int>.Tag, x.slotno),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.objectid),
          global::Griffon.mission_protocol.personalinformation_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.personalinformation_struct>.Tag, x.personaldata),
          global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, x.playertype),
          global::Griffon.mission_protocol.avatar_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.avatar_struct>.Tag, x.avatar),
          global::Griffon.Lorlavik.BoxerTags.Extend<uint>(y => global::Griffon.Lorlavik.BoxerTags.Box(global::Griffon.Lorlavik.BoxerTag<uint>.Tag, y)).Invoke(x.skills),
          global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.passiveskill_struct>(y => global::Griffon.mission_protocol.passiveskill_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.passiveskill_struct>.Tag, y)).Invoke(x.passiveskills),
          global::Griffon.Lorlavik.BoxerTags.Extend<global::Griffon.mission_protocol.equip_item_struct>(y => global::Griffon.mission_protocol.equip_item_structExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.equip_item_struct>.Tag, y)).Invoke(x.equip_item),
          global::Griffon.mission_protocol.baseinformationExtensions.Box(global::Griffon.Lorlavik.BoxerTag<global::Griffon.mission_protocol.baseinformation>.Tag, x.baseinfo)
      };
    }
  }
}
