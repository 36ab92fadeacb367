/*
 * Converts condition_damage_struct to and from a three-slot object array, with objectid in slot 0,
 * damages in slot 1 and lasthp in slot 2. Box and Unbox use the same slot order, which is what
 * lets one undo the other. Add gives a NetworkDataList the element plus a cached boxing delegate,
 * and every per-field converter is created lazily and held in a static field.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class condition_damage_structExtensions {
 private static Func<condition_damage_struct, Object> addBoxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> objectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> damagesUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> lasthpUnboxer;
 private static Func<UInt32, Object> objectidBoxer;
 private static Func<UInt32, Object> damagesBoxer;
 private static Func<UInt32, Object> lasthpBoxer;
 public static void Add(this NetworkDataList<condition_damage_struct> list, condition_damage_struct element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<condition_damage_struct>.Tag.Box(x)));
 }
 public static condition_damage_struct Unbox(this BoxerTag<condition_damage_struct> tag, IDecoded o) {
  var a = o.UnboxArray();
  return new condition_damage_struct {
   objectid = (objectidUnboxer ?? (objectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[0]),
   damages = BoxerTags.Extend((damagesUnboxer ?? (damagesUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))))(a[1]),
   lasthp = BoxerTags.Extend((lasthpUnboxer ?? (lasthpUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))))(a[2])
  };
 }
 public static Object Box(this BoxerTag<condition_damage_struct> tag, condition_damage_struct x) {
  return new Object[] {
   (objectidBoxer ?? (objectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.objectid),
   BoxerTags.Extend((damagesBoxer ?? (damagesBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))))(x.damages),
   BoxerTags.Extend((lasthpBoxer ?? (lasthpBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))))(x.lasthp)
  };
 }
}
}
