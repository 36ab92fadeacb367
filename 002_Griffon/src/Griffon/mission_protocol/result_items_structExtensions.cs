/*
 * Converts result_items_struct to and from a five-slot object array, and lets
 * NetworkDataList<result_items_struct> take such records. Slot 0 holds the warehouse_overflow
 * flag, and slots 1 to 4 hold the drop and bounty items. Stacked items go through
 * result_stacked_item_structExtensions and equip items through equip_item_structExtensions. Every
 * item slot is wrapped with BoxerTags.Extend in both Box and Unbox, so the two stay mirror images.
 */
using System;
using Griffon.Lorlavik;

namespace Griffon.mission_protocol
{
public static class result_items_structExtensions
{
	private static Func<result_items_struct, object> boxElement = new Func<result_items_struct, object>(x => Box(BoxerTag<result_items_struct>.Tag, x));
	private static Func<IDecoded, bool> unboxWarehouseOverflow = new Func<IDecoded, bool>(x => BoxerTags.Unbox(BoxerTag<bool>.Tag, x));
	private static Func<IDecoded, result_stacked_item_struct> unboxDropStackedItem = new Func<IDecoded, result_stacked_item_struct>(x => result_stacked_item_structExtensions.Unbox(BoxerTag<result_stacked_item_struct>.Tag, x));
	/// <summary>
	/// The drop and bounty delegates for one item type have identical bodies. Only the slot they
	/// are applied to tells the drop item from the bounty item.
	/// </summary>
	private static Func<IDecoded, result_stacked_item_struct> unboxBountyStackedItem = new Func<IDecoded, result_stacked_item_struct>(x => result_stacked_item_structExtensions.Unbox(BoxerTag<result_stacked_item_struct>.Tag, x));
	private static Func<IDecoded, equip_item_struct> unboxDropEquipItem = new Func<IDecoded, equip_item_struct>(x => equip_item_structExtensions.Unbox(BoxerTag<equip_item_struct>.Tag, x));
	private static Func<IDecoded, equip_item_struct> unboxBountyEquipItem = new Func<IDecoded, equip_item_struct>(x => equip_item_structExtensions.Unbox(BoxerTag<equip_item_struct>.Tag, x));

	private static Func<bool, object> boxWarehouseOverflow = new Func<bool, object>(y => BoxerTags.Box(BoxerTag<bool>.Tag, y));
	private static Func<result_stacked_item_struct, object> boxDropStackedItem = new Func<result_stacked_item_struct, object>(y => result_stacked_item_structExtensions.Box(BoxerTag<result_stacked_item_struct>.Tag, y));
	private static Func<result_stacked_item_struct, object> boxBountyStackedItem = new Func<result_stacked_item_struct, object>(y => result_stacked_item_structExtensions.Box(BoxerTag<result_stacked_item_struct>.Tag, y));
	private static Func<equip_item_struct, object> boxDropEquipItem = new Func<equip_item_struct, object>(y => equip_item_structExtensions.Box(BoxerTag<equip_item_struct>.Tag, y));
	private static Func<equip_item_struct, object> boxBountyEquipItem = new Func<equip_item_struct, object>(y => equip_item_structExtensions.Box(BoxerTag<equip_item_struct>.Tag, y));

	public static void Add(this NetworkDataList<result_items_struct> list, result_items_struct element)
	{
		list.Add(element, boxElement);
	}

	public static result_items_struct Unbox(this BoxerTag<result_items_struct> tag, IDecoded o)
	{
		var a = o.UnboxArray();
		// The order is drop stacked, bounty stacked, drop equip, bounty equip. Swapping two slots
		// of the same type would still decode without a type mismatch, but it would put items into
		// the wrong fields.
		return new result_items_struct { warehouse_overflow = unboxWarehouseOverflow(a[0]), drop_stacked_item = BoxerTags.Extend<result_stacked_item_struct>(unboxDropStackedItem).Invoke(a[1]), bounty_stacked_item = BoxerTags.Extend<result_stacked_item_struct>(unboxBountyStackedItem).Invoke(a[2]), drop_equip_item = BoxerTags.Extend<equip_item_struct>(unboxDropEquipItem).Invoke(a[3]), bounty_equip_item = BoxerTags.Extend<equip_item_struct>(unboxBountyEquipItem).Invoke(a[4]), };
	}

	public static object Box(this BoxerTag<result_items_struct> tag, result_items_struct x)
	{
		// Writes the slots in the order Unbox reads them, with warehouse_overflow first.
		return new object[] { boxWarehouseOverflow(x.warehouse_overflow), BoxerTags.Extend<result_stacked_item_struct>(boxDropStackedItem).Invoke(x.drop_stacked_item), BoxerTags.Extend<result_stacked_item_struct>(boxBountyStackedItem).Invoke(x.bounty_stacked_item), BoxerTags.Extend<equip_item_struct>(boxDropEquipItem).Invoke(x.drop_equip_item), BoxerTags.Extend<equip_item_struct>(boxBountyEquipItem).Invoke(x.bounty_equip_item), };
	}
}
}
