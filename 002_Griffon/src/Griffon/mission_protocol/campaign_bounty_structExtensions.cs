/*
 * Converts campaign_bounty_struct to and from a seven-slot object array, and lets
 * NetworkDataList<campaign_bounty_struct> take such records. Box writes level, then the four gage
 * values, then the stacked and equip bounty items. Unbox reads the same slots back by index
 * through cached per-field delegates. The two item slots are converted by
 * result_stacked_item_structExtensions and equip_item_structExtensions, each wrapped with
 * BoxerTags.Extend in both directions.
 */
using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
public static class campaign_bounty_structExtensions
{
	/// <summary>
	/// Add passes this delegate along with each element, so the list can turn the element into the
	/// array from Box.
	/// </summary>
	private static Func<campaign_bounty_struct, object> boxElement = new Func<campaign_bounty_struct, object>(x => Box(BoxerTag<campaign_bounty_struct>.Tag, x));
	/// <summary>
	/// All five scalar slots are uint in both directions. Changing the tag type on only one side
	/// would break the round trip for that slot.
	/// </summary>
	private static Func<IDecoded, uint> unboxLevel = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, uint> unboxGageMin = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, uint> unboxGageMax = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, uint> unboxGageBegin = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, uint> unboxGageEnd = new Func<IDecoded, uint>(x => BoxerTags.Unbox(BoxerTag<uint>.Tag, x));
	private static Func<IDecoded, result_stacked_item_struct> unboxBountyStackedItem = new Func<IDecoded, result_stacked_item_struct>(x => result_stacked_item_structExtensions.Unbox(BoxerTag<result_stacked_item_struct>.Tag, x));
	private static Func<IDecoded, equip_item_struct> unboxBountyEquipItem = new Func<IDecoded, equip_item_struct>(x => equip_item_structExtensions.Unbox(BoxerTag<equip_item_struct>.Tag, x));

	private static Func<uint, object> boxLevel = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<uint, object> boxGageMin = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<uint, object> boxGageMax = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<uint, object> boxGageBegin = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<uint, object> boxGageEnd = new Func<uint, object>(y => BoxerTags.Box(BoxerTag<uint>.Tag, y));
	private static Func<result_stacked_item_struct, object> boxBountyStackedItem = new Func<result_stacked_item_struct, object>(y => result_stacked_item_structExtensions.Box(BoxerTag<result_stacked_item_struct>.Tag, y));
	private static Func<equip_item_struct, object> boxBountyEquipItem = new Func<equip_item_struct, object>(y => equip_item_structExtensions.Box(BoxerTag<equip_item_struct>.Tag, y));

	public static void Add(this NetworkDataList<campaign_bounty_struct> list, campaign_bounty_struct element)
	{
		list.Add(element, boxElement);
	}

	public static campaign_bounty_struct Unbox(this BoxerTag<campaign_bounty_struct> tag, IDecoded o)
	{
		// Expects at least seven slots, indices 0 to 6.
		var a = o.UnboxArray();
		// Slot 5 is the stacked item and slot 6 is the equip item, which is the same order Box
		// writes them.
		return new campaign_bounty_struct { level = unboxLevel(a[0]), gage_min = unboxGageMin(a[1]), gage_max = unboxGageMax(a[2]), gage_begin = unboxGageBegin(a[3]), gage_end = unboxGageEnd(a[4]), bounty_stacked_item = BoxerTags.Extend<result_stacked_item_struct>(unboxBountyStackedItem).Invoke(a[5]), bounty_equip_item = BoxerTags.Extend<equip_item_struct>(unboxBountyEquipItem).Invoke(a[6]), };
	}

	public static object Box(this BoxerTag<campaign_bounty_struct> tag, campaign_bounty_struct x)
	{
		// The order and the Extend wrapping here match Unbox slot for slot. Reordering one side
		// without the other shifts every later field.
		return new object[] { boxLevel(x.level), boxGageMin(x.gage_min), boxGageMax(x.gage_max), boxGageBegin(x.gage_begin), boxGageEnd(x.gage_end), BoxerTags.Extend<result_stacked_item_struct>(boxBountyStackedItem).Invoke(x.bounty_stacked_item), BoxerTags.Extend<equip_item_struct>(boxBountyEquipItem).Invoke(x.bounty_equip_item), };
	}
}
}
