/*
 * Maps passiveskill_struct to and from a two-slot boxed array of UInt32 values, code in slot 0 and
 * level in slot 1. For example, code 7 and level 3 box to {Box(7), Box(3)}, and Unbox reads a[0]
 * and a[1] back. Add passes Box to the list as the converter.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class passiveskill_structExtensions {
	public static void Add(this NetworkDataList<passiveskill_struct> list, passiveskill_struct element) {
		list.Add(element, x => BoxerTag<passiveskill_struct>.Tag.Box(x));
	}
	public static passiveskill_struct Unbox(this BoxerTag<passiveskill_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		return new passiveskill_struct {
			code			= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[0]),
			level			= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[1]),
		};
	}
	public static Object Box(this BoxerTag<passiveskill_struct> tag, passiveskill_struct x) {
		return new Object [] {
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.code),
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.level),
		};
	}
}
}
