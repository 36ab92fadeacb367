/*
 * Converts combo_struct to and from a three-slot object array holding count, damage and endtime.
 * It also lets NetworkDataList<combo_struct> take such records, with Box and Unbox sharing the
 * same slot order.
 */
using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
public static class combo_structExtensions
{
	private static Func<combo_struct, object> boxElement = new Func<combo_struct, object>(x => Box(BoxerTag<combo_struct>.Tag, x));
	private static Func<IDecoded, uint> unboxCount = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, uint> unboxDamage = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	/// <summary>
	/// endtime is the one ulong slot, and its box delegate below uses the same ulong tag.
	/// </summary>
	private static Func<IDecoded, ulong> unboxEndTime = new Func<IDecoded, ulong>(x => BoxerTags.Unbox(BoxerTag<ulong>.Tag, x));

	private static Func<uint, object> boxCount = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<uint, object> boxDamage = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<ulong, object> boxEndTime = new Func<ulong, object>(y => BoxerTags.Box(BoxerTag<ulong>.Tag, y));

	public static void Add(this NetworkDataList<combo_struct> list, combo_struct element)
	{
		list.Add(element, boxElement);
	}

	public static combo_struct Unbox(this BoxerTag<combo_struct> tag, IDecoded o)
	{
		var a = o.UnboxArray();
		// Reads slots 0 to 2 in the order Box writes them, so the decoded value needs at least
		// three.
		return new combo_struct { count = unboxCount(a[0]), damage = unboxDamage(a[1]), endtime = unboxEndTime(a[2]), };
	}

	public static object Box(this BoxerTag<combo_struct> tag, combo_struct x)
	{
		return new object[] { boxCount(x.count), boxDamage(x.damage), boxEndTime(x.endtime), };
	}
}
}
