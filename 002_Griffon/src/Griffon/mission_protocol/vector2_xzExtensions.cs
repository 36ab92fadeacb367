/*
 * Maps vector2_xz to a two-slot boxed float array, x then z, and back by the same indices; Add
 * hands Box to the NetworkDataList as the converter.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class vector2_xzExtensions {
	public static void Add(this NetworkDataList<vector2_xz> list, vector2_xz element) {
		list.Add(element, x => BoxerTag<vector2_xz>.Tag.Box(x));
	}
	public static vector2_xz Unbox(this BoxerTag<vector2_xz> tag, IDecoded o) {
		var a = o.UnboxArray();
		return new vector2_xz {
			x		= new Func<IDecoded, float>(x => BoxerTags.Unbox(BoxerTag<float>.Tag, x))(a[0]),
			z		= new Func<IDecoded, float>(x => BoxerTags.Unbox(BoxerTag<float>.Tag, x))(a[1]),
		};
	}
	public static Object Box(this BoxerTag<vector2_xz> tag, vector2_xz x) {
		// A point at x 1.5, z -2 boxes to {Box(1.5f), Box(-2f)}.
		return new Object [] {
			new Func<float, Object>(y => BoxerTags.Box(BoxerTag<float>.Tag, y))(x.x),
			new Func<float, Object>(y => BoxerTags.Box(BoxerTag<float>.Tag, y))(x.z),
		};
	}
}
}
