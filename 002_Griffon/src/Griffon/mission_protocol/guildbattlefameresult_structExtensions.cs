/*
 * Maps guildbattlefameresult_struct to and from a four-slot boxed array in field order
 * isguildbattle, oldfame, newfame, fames. Add gives the list Box as the converter for each
 * element, and Unbox reverses Box by reading the decoded array at indices 0 to 3.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class guildbattlefameresult_structExtensions {
	public static void Add(this NetworkDataList<guildbattlefameresult_struct> list, guildbattlefameresult_struct element) {
		list.Add(element, x => BoxerTag<guildbattlefameresult_struct>.Tag.Box(x));
	}
	public static guildbattlefameresult_struct Unbox(this BoxerTag<guildbattlefameresult_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		// bool and Boolean name the same type, so the bool tag here matches the Boolean tag used
		// in Box.
		return new guildbattlefameresult_struct {
			isguildbattle	= new Func<IDecoded, bool>(x => BoxerTags.Unbox(BoxerTag<bool>.Tag, x))(a[0]),
			oldfame		= new Func<IDecoded, Int32>(x => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x))(a[1]),
			newfame		= new Func<IDecoded, Int32>(x => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x))(a[2]),
			fames			= new Func<IDecoded, Int32[]>(
							   new Func<IDecoded, Int32>(x => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x)).Extend())(a[3]),
		};
	}
	public static Object Box(this BoxerTag<guildbattlefameresult_struct> tag, guildbattlefameresult_struct x) {
		// fames occupies a single slot, boxed through the Int32 boxer lifted to arrays by Extend.
		return new Object [] {
			new Func<Boolean, Object>(y => BoxerTags.Box(BoxerTag<Boolean>.Tag, y))(x.isguildbattle),
			new Func<Int32, Object>(y => BoxerTags.Box(BoxerTag<Int32>.Tag, y))(x.oldfame),
			new Func<Int32, Object>(y => BoxerTags.Box(BoxerTag<Int32>.Tag, y))(x.newfame),
			new Func<Int32[], Object>(
			    new Func<Int32, Object>(y => BoxerTags.Box(BoxerTag<Int32>.Tag, y))
			   .Extend())(x.fames),
		};
	}
}
}
