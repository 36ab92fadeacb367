/*
 * Maps generate_npcdata_struct to and from a positional boxed array. Box writes monster_masterid,
 * privateflag and position into slots 0, 1 and 2. Unbox reads them back from an IDecoded array by
 * the same indices. Add queues an element on a NetworkDataList with Box as its converter. Box and
 * Unbox must keep the same slot order.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class generate_npcdata_structExtensions {
	public static void Add(this NetworkDataList<generate_npcdata_struct> list, generate_npcdata_struct element) {
		list.Add(element, x => BoxerTag<generate_npcdata_struct>.Tag.Box(x));
	}
	public static generate_npcdata_struct Unbox(this BoxerTag<generate_npcdata_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		// privateflag is unboxed through Extend, which lifts the single UInt32 unboxer to the
		// array type; position is delegated to vector2_xz_directionExtensions.
		return new generate_npcdata_struct {
			monster_masterid	= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[0]),
			privateflag		= new Func<IDecoded, UInt32[]>(
							   new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x)).Extend())(a[1]),
			position		= new Func<IDecoded, vector2_xz_direction>(x => vector2_xz_directionExtensions.Unbox(BoxerTag<vector2_xz_direction>.Tag, x))(a[2]),
		};
	}
	public static Object Box(this BoxerTag<generate_npcdata_struct> tag, generate_npcdata_struct x) {
		return new Object [] {
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.monster_masterid),
			new Func<UInt32[], Object>(
			    new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))
			   .Extend())(x.privateflag),
			new Func<vector2_xz_direction, Object>(y => vector2_xz_directionExtensions.Box(BoxerTag<vector2_xz_direction>.Tag, y))(x.position),
		};
	}
}
}
