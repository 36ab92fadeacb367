/*
 * Converts respawn_practitioner_struct to and from a three-slot object array holding objectid,
 * useitemcode and useitemnum, all as UInt32, in slots 0, 1 and 2. Because all three slots share
 * one type, a mismatch between the order in Box and in Unbox would raise no error on decode and
 * would silently swap values. Add supplies a list with a cached boxing delegate, and every
 * converter is created on first use and then reused.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class respawn_practitioner_structExtensions {
 private static Func<respawn_practitioner_struct, Object> addBoxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> objectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> useitemcodeUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> useitemnumUnboxer;
 private static Func<UInt32, Object> objectidBoxer;
 private static Func<UInt32, Object> useitemcodeBoxer;
 private static Func<UInt32, Object> useitemnumBoxer;
 public static void Add(this NetworkDataList<respawn_practitioner_struct> list, respawn_practitioner_struct element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<respawn_practitioner_struct>.Tag.Box(x)));
 }
 public static respawn_practitioner_struct Unbox(this BoxerTag<respawn_practitioner_struct> tag, IDecoded o) {
  // Slots 0 to 2 are read in the order Box writes them; a decoded value with fewer than three
  // elements fails when it is indexed.
  var a = o.UnboxArray();
  return new respawn_practitioner_struct {
   objectid = (objectidUnboxer ?? (objectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[0]),
   useitemcode = (useitemcodeUnboxer ?? (useitemcodeUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[1]),
   useitemnum = (useitemnumUnboxer ?? (useitemnumUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[2])
  };
 }
 public static Object Box(this BoxerTag<respawn_practitioner_struct> tag, respawn_practitioner_struct x) {
  return new Object[] {
   (objectidBoxer ?? (objectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.objectid),
   (useitemcodeBoxer ?? (useitemcodeBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.useitemcode),
   (useitemnumBoxer ?? (useitemnumBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.useitemnum)
  };
 }
}
}
