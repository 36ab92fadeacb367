/*
 * Maps roomslotdetail_struct to a three-slot boxed array: slot_type and status as UInt32, then
 * value as UInt64. Unbox reads the decoded array at indices 0 to 2, and Add hands Box to the list
 * as the converter.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class roomslotdetail_structExtensions {
	public static void Add(this NetworkDataList<roomslotdetail_struct> list, roomslotdetail_struct element) {
		list.Add(element, x => BoxerTag<roomslotdetail_struct>.Tag.Box(x));
	}
	public static roomslotdetail_struct Unbox(this BoxerTag<roomslotdetail_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		// Slot 2 is the only 64-bit field, so both methods use the UInt64 tag for it.
		return new roomslotdetail_struct {
			slot_type			= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[0]),
			status		= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[1]),
			value		= new Func<IDecoded, UInt64>(x => BoxerTags.Unbox(BoxerTag<UInt64>.Tag, x))(a[2]),
		};
	}
	public static Object Box(this BoxerTag<roomslotdetail_struct> tag, roomslotdetail_struct x) {
		return new Object [] {
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.slot_type),
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.status),
			new Func<UInt64, Object>(y => BoxerTags.Box(BoxerTag<UInt64>.Tag, y))(x.value),
		};
	}
}
}
