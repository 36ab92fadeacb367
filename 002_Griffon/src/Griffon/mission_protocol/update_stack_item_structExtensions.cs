/*
 * Maps update_stack_item_struct to and from a two-slot boxed array of signed Int32 values, type
 * then num. For example, type 4 with num -1 boxes to {Box(4), Box(-1)}, and Unbox restores them
 * from a[0] and a[1]. Add gives the list Box as the converter.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class update_stack_item_structExtensions {
	public static void Add(this NetworkDataList<update_stack_item_struct> list, update_stack_item_struct element) {
		list.Add(element, x => BoxerTag<update_stack_item_struct>.Tag.Box(x));
	}
	public static update_stack_item_struct Unbox(this BoxerTag<update_stack_item_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		return new update_stack_item_struct {
			type			= new Func<IDecoded, Int32>(x => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x))(a[0]),
			num			= new Func<IDecoded, Int32>(x => BoxerTags.Unbox(BoxerTag<Int32>.Tag, x))(a[1]),
		};
	}
	public static Object Box(this BoxerTag<update_stack_item_struct> tag, update_stack_item_struct x) {
		return new Object [] {
			new Func<Int32, Object>(y => BoxerTags.Box(BoxerTag<Int32>.Tag, y))(x.type),
			new Func<Int32, Object>(y => BoxerTags.Box(BoxerTag<Int32>.Tag, y))(x.num),
		};
	}
}
}
