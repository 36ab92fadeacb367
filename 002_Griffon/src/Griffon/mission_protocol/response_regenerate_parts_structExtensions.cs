/*
 * Converts response_regenerate_parts_struct to and from a four-slot object array, with
 * parentobjectid, partsobjectid and lasthp as UInt32 in slots 0 to 2 and condition in slot 3. The
 * condition slot is converted by battle_condition_structExtensions wrapped in BoxerTags.Extend, so
 * its inner layout is that struct's own. Box and Unbox keep the same order, and converters are
 * built lazily and cached in static fields.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class response_regenerate_parts_structExtensions {
 private static Func<response_regenerate_parts_struct, Object> addBoxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> parentobjectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> partsobjectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> lasthpUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, battle_condition_struct> conditionUnboxer;
 private static Func<UInt32, Object> parentobjectidBoxer;
 private static Func<UInt32, Object> partsobjectidBoxer;
 private static Func<UInt32, Object> lasthpBoxer;
 private static Func<battle_condition_struct, Object> conditionBoxer;
 /// <summary>
 /// Adds the element with a boxing delegate that is created once and kept in addBoxer, so repeated
 /// adds allocate no new delegate.
 /// </summary>
 public static void Add(this NetworkDataList<response_regenerate_parts_struct> list, response_regenerate_parts_struct element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<response_regenerate_parts_struct>.Tag.Box(x)));
 }
 public static response_regenerate_parts_struct Unbox(this BoxerTag<response_regenerate_parts_struct> tag, IDecoded o) {
  var a = o.UnboxArray();
  return new response_regenerate_parts_struct {
   parentobjectid = (parentobjectidUnboxer ?? (parentobjectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[0]),
   partsobjectid = (partsobjectidUnboxer ?? (partsobjectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[1]),
   lasthp = (lasthpUnboxer ?? (lasthpUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[2]),
   condition = BoxerTags.Extend((conditionUnboxer ?? (conditionUnboxer = (x) => battle_condition_structExtensions.Unbox(BoxerTag<battle_condition_struct>.Tag, x))))(a[3])
  };
 }
 public static Object Box(this BoxerTag<response_regenerate_parts_struct> tag, response_regenerate_parts_struct x) {
  return new Object[] {
   (parentobjectidBoxer ?? (parentobjectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.parentobjectid),
   (partsobjectidBoxer ?? (partsobjectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.partsobjectid),
   (lasthpBoxer ?? (lasthpBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.lasthp),
   BoxerTags.Extend((conditionBoxer ?? (conditionBoxer = (y) => battle_condition_structExtensions.Box(BoxerTag<battle_condition_struct>.Tag, y))))(x.condition)
  };
 }
}
}
