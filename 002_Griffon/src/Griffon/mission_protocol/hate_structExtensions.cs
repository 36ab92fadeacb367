/*
 * Maps hate_struct to a two-slot boxed array, objectid then hates, and back. Each hates entry is
 * converted by hatevalue_structExtensions, lifted to the whole array with Extend, so nested values
 * keep their own slot layout. Add registers Box as the converter when an element joins a
 * NetworkDataList.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class hate_structExtensions {
	public static void Add(this NetworkDataList<hate_struct> list, hate_struct element) {
		list.Add(element, x => BoxerTag<hate_struct>.Tag.Box(x));
	}
	public static hate_struct Unbox(this BoxerTag<hate_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		return new hate_struct {
			objectid		= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[0]),
			hates			= new Func<IDecoded, hatevalue_struct[]>(
							   new Func<IDecoded, hatevalue_struct>(x => hatevalue_structExtensions.Unbox(BoxerTag<hatevalue_struct>.Tag, x)).Extend())(a[1]),
		};
	}
	public static Object Box(this BoxerTag<hate_struct> tag, hate_struct x) {
		return new Object [] {
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.objectid),
			new Func<hatevalue_struct[], Object>(
			    new Func<hatevalue_struct, Object>(y => hatevalue_structExtensions.Box(BoxerTag<hatevalue_struct>.Tag, y))
			   .Extend())(x.hates),
		};
	}
}
}
