/*
 * Converts recovery_hp_object_struct to and from a three-slot object array of objectid,
 * recoveryvalue and lasthp. It also lets NetworkDataList of that struct take such records. Box and
 * Unbox keep the same slot order, so a boxed value unboxes into the same fields.
 */
using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
public static class recovery_hp_object_structExtensions
{
	private static Func<recovery_hp_object_struct, object> boxElement = new Func<recovery_hp_object_struct, object>(x => Box(BoxerTag<recovery_hp_object_struct>.Tag, x));
	private static Func<IDecoded, uint> unboxObjectId = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	/// <summary>
	/// recoveryvalue is the only signed slot and is boxed and unboxed as int, while objectid and
	/// lasthp use uint.
	/// </summary>
	private static Func<IDecoded, int> unboxRecoveryValue = new Func<IDecoded, int>(x => BoxerTags.Unbox(BoxerTag<int>.Tag, x));
	private static Func<IDecoded, uint> unboxLastHp = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));

	private static Func<uint, object> boxObjectId = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<int, object> boxRecoveryValue = new Func<int, object>(y => BoxerTags.Box(BoxerTag<int>.Tag, y));
	private static Func<uint, object> boxLastHp = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));

	public static void Add(this NetworkDataList<recovery_hp_object_struct> list, recovery_hp_object_struct element)
	{
		list.Add(element, boxElement);
	}

	public static recovery_hp_object_struct Unbox(this BoxerTag<recovery_hp_object_struct> tag, IDecoded o)
	{
		var a = o.UnboxArray();
		// Needs at least three slots. a[1] is the int slot between the two uint ones.
		return new recovery_hp_object_struct { objectid = unboxObjectId(a[0]), recoveryvalue = unboxRecoveryValue(a[1]), lasthp = unboxLastHp(a[2]), };
	}

	public static object Box(this BoxerTag<recovery_hp_object_struct> tag, recovery_hp_object_struct x)
	{
		// Writes objectid, recoveryvalue and lasthp at indices 0, 1 and 2, matching the reads in
		// Unbox.
		return new object[] { boxObjectId(x.objectid), boxRecoveryValue(x.recoveryvalue), boxLastHp(x.lasthp), };
	}
}
}
