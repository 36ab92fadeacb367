/*
 * Converts condition_status_struct to and from a two-slot object array, with objectid in slot 0
 * and conditions in slot 1. The conditions slot is delegated to battle_condition_structExtensions
 * through BoxerTags.Extend, so that struct's own slot layout applies inside slot 1. Box and Unbox
 * share the slot order, and each converter is built on first use and cached in a static field.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class condition_status_structExtensions {
 private static Func<condition_status_struct, Object> addBoxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> objectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, battle_condition_struct> conditionsUnboxer;
 private static Func<UInt32, Object> objectidBoxer;
 private static Func<battle_condition_struct, Object> conditionsBoxer;
 public static void Add(this NetworkDataList<condition_status_struct> list, condition_status_struct element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<condition_status_struct>.Tag.Box(x)));
 }
 public static condition_status_struct Unbox(this BoxerTag<condition_status_struct> tag, IDecoded o) {
  var a = o.UnboxArray();
  return new condition_status_struct {
   objectid = (objectidUnboxer ?? (objectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[0]),
   conditions = BoxerTags.Extend((conditionsUnboxer ?? (conditionsUnboxer = (x) => battle_condition_structExtensions.Unbox(BoxerTag<battle_condition_struct>.Tag, x))))(a[1])
  };
 }
 public static Object Box(this BoxerTag<condition_status_struct> tag, condition_status_struct x) {
  return new Object[] {
   (objectidBoxer ?? (objectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.objectid),
   BoxerTags.Extend((conditionsBoxer ?? (conditionsBoxer = (y) => battle_condition_structExtensions.Box(BoxerTag<battle_condition_struct>.Tag, y))))(x.conditions)
  };
 }
}
}
