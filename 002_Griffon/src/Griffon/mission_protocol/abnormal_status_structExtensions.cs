/*
 * Converts abnormal_status_struct to and from a two-slot object array: Box writes target_object_id
 * to slot 0 and abnormal_status_flag to slot 1, and Unbox reads them back from the same slots, so
 * the two methods must stay in step. Add hands a NetworkDataList the element along with a boxing
 * delegate. Every converter delegate is built on first use and then kept in a static field.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class abnormal_status_structExtensions {
 private static Func<abnormal_status_struct, Object> addBoxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> targetObjectIdUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> abnormalStatusFlagUnboxer;
 private static Func<UInt32, Object> targetObjectIdBoxer;
 private static Func<UInt32, Object> abnormalStatusFlagBoxer;
 /// <summary>
 /// Passes the element and a delegate that boxes it through the abnormal_status_struct tag; after
 /// the first call the same delegate instance is reused rather than rebuilt.
 /// </summary>
 public static void Add(this NetworkDataList<abnormal_status_struct> list, abnormal_status_struct element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<abnormal_status_struct>.Tag.Box(x)));
 }
 public static abnormal_status_struct Unbox(this BoxerTag<abnormal_status_struct> tag, IDecoded o) {
  // Slots 0 and 1 are both read, so a decoded value with fewer than two elements fails when it is
  // indexed.
  var a = o.UnboxArray();
  return new abnormal_status_struct {
   target_object_id = (targetObjectIdUnboxer ?? (targetObjectIdUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[0]),
   abnormal_status_flag = (abnormalStatusFlagUnboxer ?? (abnormalStatusFlagUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[1])
  };
 }
 public static Object Box(this BoxerTag<abnormal_status_struct> tag, abnormal_status_struct x) {
  return new Object[] {
   (targetObjectIdBoxer ?? (targetObjectIdBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.target_object_id),
   (abnormalStatusFlagBoxer ?? (abnormalStatusFlagBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.abnormal_status_flag)
  };
 }
}
}
