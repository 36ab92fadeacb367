/*
 * Converts hatevalue_struct to and from a three-slot object array: objectid as UInt32 in slot 0,
 * and static_hate and volatiliy_hate as Int32 in slots 1 and 2. Box writes and Unbox reads the
 * same positions, so reordering only one side swaps values on decode. npcinformationExtensions
 * converts its hates field through this class's Box and Unbox. Converters are created lazily and
 * cached in static fields.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class hatevalue_structExtensions {
 private static Func<hatevalue_struct, Object> addBoxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> objectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, Int32> staticHateUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, Int32> volatiliyHateUnboxer;
 private static Func<UInt32, Object> objectidBoxer;
 private static Func<Int32, Object> staticHateBoxer;
 private static Func<Int32, Object> volatiliyHateBoxer;
 public static void Add(this NetworkDataList<hatevalue_struct> list, hatevalue_struct element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<hatevalue_struct>.Tag.Box(x)));
 }
 public static hatevalue_struct Unbox(this BoxerTag<hatevalue_struct> tag, IDecoded o) {
  var a = o.UnboxArray();
  return new hatevalue_struct {
   objectid = (objectidUnboxer ?? (objectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[0]),
   static_hate = (staticHateUnboxer ?? (staticHateUnboxer = (x) => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x))).Invoke(a[1]),
   volatiliy_hate = (volatiliyHateUnboxer ?? (volatiliyHateUnboxer = (x) => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x))).Invoke(a[2])
  };
 }
 public static Object Box(this BoxerTag<hatevalue_struct> tag, hatevalue_struct x) {
  return new Object[] {
   (objectidBoxer ?? (objectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.objectid),
   (staticHateBoxer ?? (staticHateBoxer = (y) => BoxerTags.Box(BoxerTag<Int32>.Tag, y))).Invoke(x.static_hate),
   (volatiliyHateBoxer ?? (volatiliyHateBoxer = (y) => BoxerTags.Box(BoxerTag<Int32>.Tag, y))).Invoke(x.volatiliy_hate)
  };
 }
}
}
