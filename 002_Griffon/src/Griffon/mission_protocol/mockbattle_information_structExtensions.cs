/*
 * Maps mockbattle_information_struct to and from a two-slot boxed array holding battlemapid then
 * joinnpc, both UInt32. Add stores an element with Box as its converter, and Unbox reads the slots
 * by position. Because both fields share a type, swapping two lines in either method would
 * exchange the values without any type error.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class mockbattle_information_structExtensions {
	public static void Add(this NetworkDataList<mockbattle_information_struct> list, mockbattle_information_struct element) {
		list.Add(element, x => BoxerTag<mockbattle_information_struct>.Tag.Box(x));
	}
	public static mockbattle_information_struct Unbox(this BoxerTag<mockbattle_information_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		return new mockbattle_information_struct {
			battlemapid	= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[0]),
			joinnpc		= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[1]),
		};
	}
	public static Object Box(this BoxerTag<mockbattle_information_struct> tag, mockbattle_information_struct x) {
		return new Object [] {
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.battlemapid),
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.joinnpc),
		};
	}
}
}
