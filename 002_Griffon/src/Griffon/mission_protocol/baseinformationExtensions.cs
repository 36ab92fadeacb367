/*
 * Converts a baseinformation record to and from a nine-slot positional object array, and lets
 * NetworkDataList<baseinformation> take such records. Box builds the array from the fields, and
 * Unbox reads a decoded array back by index. Both reach each field through a cached per-field
 * delegate that picks the converter for that field's type, so nested structs go through their own
 * extension classes. The slot order is the contract between the two: level, teamid, hp, maxhp,
 * condition, position, battlestatus, abnormal_status_flag, privateflag.
 */
using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
public static class baseinformationExtensions
{
	/// <summary>
	/// Cached converter for a whole record. Add hands it to the list so the list can turn each
	/// element into the array built by Box.
	/// </summary>
	private static Func<baseinformation, object> boxElement = new Func<baseinformation, object>(x => Box(BoxerTag<baseinformation>.Tag, x));
	private static Func<IDecoded, int> unboxLevel = new Func<IDecoded, int>(x => BoxerTags.Unbox(BoxerTag<int>.Tag, x));
	private static Func<IDecoded, int> unboxTeamId = new Func<IDecoded, int>(x => BoxerTags.Unbox(BoxerTag<int>.Tag, x));
	private static Func<IDecoded, uint> unboxHp = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, uint> unboxMaxHp = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	/// <summary>
	/// Nested structs are decoded by their own extension classes rather than by BoxerTags, using
	/// the BoxerTag of that struct type.
	/// </summary>
	private static Func<IDecoded, battle_condition_struct> unboxCondition = new Func<IDecoded, battle_condition_struct>(x => battle_condition_structExtensions.Unbox(BoxerTag<battle_condition_struct>.Tag, x));
	private static Func<IDecoded, vector2_xz_direction> unboxPosition = new Func<IDecoded, vector2_xz_direction>(x => vector2_xz_directionExtensions.Unbox(BoxerTag<vector2_xz_direction>.Tag, x));
	private static Func<IDecoded, status_value_struct> unboxBattleStatus = new Func<IDecoded, status_value_struct>(x => status_value_structExtensions.Unbox(BoxerTag<status_value_struct>.Tag, x));
	private static Func<IDecoded, uint> unboxAbnormalStatusFlag = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, uint> unboxPrivateFlag = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));

	/// <summary>
	/// Each box delegate uses the same BoxerTag type as its unbox counterpart above. For example,
	/// level and teamid use int while hp and maxhp use uint, so a value written by Box reads back
	/// as the same type.
	/// </summary>
	private static Func<int, object> boxLevel = new Func<int, object>(y => BoxerTags.Box(BoxerTag<int>.Tag, y));
	private static Func<int, object> boxTeamId = new Func<int, object>(y => BoxerTags.Box(BoxerTag<int>.Tag, y));
	private static Func<uint, object> boxHp = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<uint, object> boxMaxHp = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<battle_condition_struct, object> boxCondition = new Func<battle_condition_struct, object>(y => battle_condition_structExtensions.Box(BoxerTag<battle_condition_struct>.Tag, y));
	private static Func<vector2_xz_direction, object> boxPosition = new Func<vector2_xz_direction, object>(y => vector2_xz_directionExtensions.Box(BoxerTag<vector2_xz_direction>.Tag, y));
	private static Func<status_value_struct, object> boxBattleStatus = new Func<status_value_struct, object>(y => status_value_structExtensions.Box(BoxerTag<status_value_struct>.Tag, y));
	private static Func<uint, object> boxAbnormalStatusFlag = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<uint, object> boxPrivateFlag = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));

	public static void Add(this NetworkDataList<baseinformation> list, baseinformation element)
	{
		list.Add(element, boxElement);
	}

	public static baseinformation Unbox(this BoxerTag<baseinformation> tag, IDecoded o)
	{
		// Reads nine slots by position, indices 0 to 8, so the decoded value has to hold at least
		// that many. A value produced by Box in this class has exactly nine.
		var a = o.UnboxArray();
		// condition, battlestatus and privateflag pass through BoxerTags.Extend here and also in
		// Box, while position does not. A field's wrapping has to be the same on both sides.
		return new baseinformation { level = unboxLevel(a[0]), teamid = unboxTeamId(a[1]), hp = unboxHp(a[2]), maxhp = unboxMaxHp(a[3]), condition = BoxerTags.Extend<battle_condition_struct>(unboxCondition).Invoke(a[4]), position = unboxPosition(a[5]), battlestatus = BoxerTags.Extend<status_value_struct>(unboxBattleStatus).Invoke(a[6]), abnormal_status_flag = unboxAbnormalStatusFlag(a[7]), privateflag = BoxerTags.Extend<uint>(unboxPrivateFlag).Invoke(a[8]), };
	}

	public static object Box(this BoxerTag<baseinformation> tag, baseinformation x)
	{
		// The array order here mirrors the indices in Unbox. Moving hp out of slot 2 would make
		// Unbox load it into maxhp or another field.
		return new object[] { boxLevel(x.level), boxTeamId(x.teamid), boxHp(x.hp), boxMaxHp(x.maxhp), BoxerTags.Extend<battle_condition_struct>(boxCondition).Invoke(x.condition), boxPosition(x.position), BoxerTags.Extend<status_value_struct>(boxBattleStatus).Invoke(x.battlestatus), boxAbnormalStatusFlag(x.abnormal_status_flag), BoxerTags.Extend<uint>(boxPrivateFlag).Invoke(x.privateflag), };
	}
}
}
