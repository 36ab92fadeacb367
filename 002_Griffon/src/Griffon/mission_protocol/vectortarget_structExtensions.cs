/*
 * Converts vectortarget_struct to and from a three-slot object array: from and to go in slots 0
 * and 1, each a nested vector2_xz handled by vector2_xzExtensions, and flag goes in slot 2 as
 * UInt32. Box and Unbox must keep this order. Converters are created on first use and cached in
 * static fields.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class vectortarget_structExtensions {
 private static Func<vectortarget_struct, Object> addBoxer;
 private static Func<Griffon.Lorlavik.IDecoded, vector2_xz> fromUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, vector2_xz> toUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> flagUnboxer;
 private static Func<vector2_xz, Object> fromBoxer;
 private static Func<vector2_xz, Object> toBoxer;
 private static Func<UInt32, Object> flagBoxer;
 public static void Add(this NetworkDataList<vectortarget_struct> list, vectortarget_struct element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<vectortarget_struct>.Tag.Box(x)));
 }
 public static vectortarget_struct Unbox(this BoxerTag<vectortarget_struct> tag, IDecoded o) {
  var a = o.UnboxArray();
  return new vectortarget_struct {
   @from = (fromUnboxer ?? (fromUnboxer = (x) => vector2_xzExtensions.Unbox(BoxerTag<vector2_xz>.Tag, x))).Invoke(a[0]),
   to = (toUnboxer ?? (toUnboxer = (x) => vector2_xzExtensions.Unbox(BoxerTag<vector2_xz>.Tag, x))).Invoke(a[1]),
   flag = (flagUnboxer ?? (flagUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[2])
  };
 }
 public static Object Box(this BoxerTag<vectortarget_struct> tag, vectortarget_struct x) {
  // The boxed form of each vector becomes a single element of the outer array, so the outer array
  // always has three elements.
  return new Object[] {
   (fromBoxer ?? (fromBoxer = (y) => vector2_xzExtensions.Box(BoxerTag<vector2_xz>.Tag, y))).Invoke(x.@from),
   (toBoxer ?? (toBoxer = (y) => vector2_xzExtensions.Box(BoxerTag<vector2_xz>.Tag, y))).Invoke(x.to),
   (flagBoxer ?? (flagBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.flag)
  };
 }
}
}
