/*
 * Converts npcinformation to and from an eight-slot object array, the widest layout among these
 * converters. Slots 0 to 3 hold objectid, masterid, parentobjectid and objecttype. Slot 4 holds
 * hates, via hatevalue_structExtensions and Extend; slot 5 holds partsobject, via Extend; slot 6
 * holds levelbuilduprate as Single; and slot 7 holds baseinfo, via baseinformationExtensions. Box
 * and Unbox must list the fields in the same order, and every converter is built on first use and
 * cached in a static field.
 */
#pragma warning disable
using System;
using Griffon.Lorlavik;
namespace Griffon.mission_protocol {
public static class npcinformationExtensions {
 private static Func<npcinformation, Object> addBoxer;
 /// <summary>
 /// Cached per-field decoders, one for each slot; each stays null until the first Unbox call
 /// assigns it.
 /// </summary>
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> objectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> masteridUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> parentobjectidUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, Int32> objecttypeUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, hatevalue_struct> hatesUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, UInt32> partsobjectUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, Single> levelbuilduprateUnboxer;
 private static Func<Griffon.Lorlavik.IDecoded, baseinformation> baseinfoUnboxer;
 /// <summary>
 /// Cached per-field encoders that mirror the decoders above; each stays null until the first Box
 /// call assigns it.
 /// </summary>
 private static Func<UInt32, Object> objectidBoxer;
 private static Func<UInt32, Object> masteridBoxer;
 private static Func<UInt32, Object> parentobjectidBoxer;
 private static Func<Int32, Object> objecttypeBoxer;
 private static Func<hatevalue_struct, Object> hatesBoxer;
 private static Func<UInt32, Object> partsobjectBoxer;
 private static Func<Single, Object> levelbuilduprateBoxer;
 private static Func<baseinformation, Object> baseinfoBoxer;
 public static void Add(this NetworkDataList<npcinformation> list, npcinformation element) {
  list.Add(element, addBoxer ?? (addBoxer = (x) => BoxerTag<npcinformation>.Tag.Box(x)));
 }
 public static npcinformation Unbox(this BoxerTag<npcinformation> tag, IDecoded o) {
  // Every slot from 0 to 7 is read, so a decoded value with fewer than eight elements fails when
  // it is indexed.
  var a = o.UnboxArray();
  return new npcinformation {
   objectid = (objectidUnboxer ?? (objectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[0]),
   masterid = (masteridUnboxer ?? (masteridUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[1]),
   parentobjectid = (parentobjectidUnboxer ?? (parentobjectidUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))).Invoke(a[2]),
   objecttype = (objecttypeUnboxer ?? (objecttypeUnboxer = (x) => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x))).Invoke(a[3]),
   hates = BoxerTags.Extend((hatesUnboxer ?? (hatesUnboxer = (x) => hatevalue_structExtensions.Unbox(BoxerTag<hatevalue_struct>.Tag, x))))(a[4]),
   partsobject = BoxerTags.Extend((partsobjectUnboxer ?? (partsobjectUnboxer = (x) => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))))(a[5]),
   levelbuilduprate = (levelbuilduprateUnboxer ?? (levelbuilduprateUnboxer = (x) => BoxerTags.Unbox(BoxerTag<Single>.Tag, x))).Invoke(a[6]),
   baseinfo = (baseinfoUnboxer ?? (baseinfoUnboxer = (x) => baseinformationExtensions.Unbox(BoxerTag<baseinformation>.Tag, x))).Invoke(a[7])
  };
 }
 public static Object Box(this BoxerTag<npcinformation> tag, npcinformation x) {
  return new Object[] {
   (objectidBoxer ?? (objectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.objectid),
   (masteridBoxer ?? (masteridBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.masterid),
   (parentobjectidBoxer ?? (parentobjectidBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))).Invoke(x.parentobjectid),
   (objecttypeBoxer ?? (objecttypeBoxer = (y) => BoxerTags.Box(BoxerTag<Int32>.Tag, y))).Invoke(x.objecttype),
   BoxerTags.Extend((hatesBoxer ?? (hatesBoxer = (y) => hatevalue_structExtensions.Box(BoxerTag<hatevalue_struct>.Tag, y))))(x.hates),
   BoxerTags.Extend((partsobjectBoxer ?? (partsobjectBoxer = (y) => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))))(x.partsobject),
   (levelbuilduprateBoxer ?? (levelbuilduprateBoxer = (y) => BoxerTags.Box(BoxerTag<Single>.Tag, y))).Invoke(x.levelbuilduprate),
   (baseinfoBoxer ?? (baseinfoBoxer = (y) => baseinformationExtensions.Box(BoxerTag<baseinformation>.Tag, y))).Invoke(x.baseinfo)
  };
 }
}
}
