/*
 * Maps quest_progress_struct to a six-slot boxed array in order update, user_completed, old_rank,
 * old_stars, new_rank, new_stars, and back. Add hands Box to the NetworkDataList as the converter.
 * Unbox reads the decoded array by the same indices, so the two methods must keep this order.
 */
using Griffon.Lorlavik;
using System;

namespace Griffon.mission_protocol {
public static class quest_progress_structExtensions {
	public static void Add(this NetworkDataList<quest_progress_struct> list, quest_progress_struct element) {
		list.Add(element, x => BoxerTag<quest_progress_struct>.Tag.Box(x));
	}
	public static quest_progress_struct Unbox(this BoxerTag<quest_progress_struct> tag, IDecoded o) {
		var a = o.UnboxArray();
		// The star lists are whole UInt32 arrays in slots 3 and 5, unboxed via Extend; each rank
		// is followed by its stars, so old_rank is read from a[2] and new_rank from a[4].
		return new quest_progress_struct {
			update			= new Func<IDecoded, bool>(x => BoxerTags.Unbox(BoxerTag<bool>.Tag, x))(a[0]),
			user_completed	= new Func<IDecoded, bool>(x => BoxerTags.Unbox(BoxerTag<bool>.Tag, x))(a[1]),
			old_rank		= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[2]),
			old_stars		= new Func<IDecoded, UInt32[]>(
							   new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x)).Extend())(a[3]),
			new_rank		= new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x))(a[4]),
			new_stars		= new Func<IDecoded, UInt32[]>(
							   new Func<IDecoded, UInt32>(x => BoxerTags.Unbox(BoxerTag<UInt32>.Tag, x)).Extend())(a[5]),
		};
	}
	public static Object Box(this BoxerTag<quest_progress_struct> tag, quest_progress_struct x) {
		// Boolean and bool are the same type, matching the bool tags in Unbox.
		return new Object [] {
			new Func<Boolean, Object>(y => BoxerTags.Box(BoxerTag<Boolean>.Tag, y))(x.update),
			new Func<Boolean, Object>(y => BoxerTags.Box(BoxerTag<Boolean>.Tag, y))(x.user_completed),
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.old_rank),
			new Func<UInt32[], Object>(
			    new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))
			   .Extend())(x.old_stars),
			new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))(x.new_rank),
			new Func<UInt32[], Object>(
			    new Func<UInt32, Object>(y => BoxerTags.Box(BoxerTag<UInt32>.Tag, y))
			   .Extend())(x.new_stars),
		};
	}
}
}
