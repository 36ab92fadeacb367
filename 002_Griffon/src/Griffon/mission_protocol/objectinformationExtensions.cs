/*
 * Maps objectinformation to a three-slot boxed array: objectid, objecttype, then baseinfo, which
 * is nested through baseinformationExtensions rather than flattened. Unbox reads the decoded array
 * by the same indices, and Add hands Box to the NetworkDataList as the converter for the element.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class objectinformationExtensions {
	public static void Add(this NetworkDataList<objectinformation> list, objectinformation element) {
		list.Add(element, x => BoxerTag<objectinformation>.Tag.Box(x));
	}
	public static objectinformation Unbox(this BoxerTag<objectinformation> tag, IDecoded o) {
		var a = o.UnboxArray();
		return new objectinformation {
			objectid		= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[0]),
			objecttype		= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[1]),
			baseinfo		= new Func<IDecoded, baseinformation>(x => baseinformationExtensions.Unbox(BoxerTag<baseinformation>.Tag, x))(a[2]),
		};
	}
	public static Object Box(this BoxerTag<objectinformation> tag, objectinformation x) {
		// Slot 2 holds whatever baseinformationExtensions.Box returns, so changes to that layout
		// flow through here unchanged.
		return new Object [] {
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.objectid),
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.objecttype),
			new Func<baseinformation, Object>(y => baseinformationExtensions.Box(BoxerTag<baseinformation>.Tag, y))(x.baseinfo),
		};
	}
}
}
