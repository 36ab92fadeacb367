namespace Griffon.Models
{
	/// <summary>The stand-alone items the acquired-items list shows (UIAcquisitionItemListItem).</summary>
	public abstract partial class AcquisitionItemInfo
	{
		/// <summary>A stand-alone item of this master code, for showing it before it is in the inventory.</summary>
		public static PossessionItemInfo GetTempPossessionItemInfo(int master_item_code)
		{
			return new PossessionItemInfo { Info = new Solleren.Griffon.Network.ItemInfo { MasterItemCode = master_item_code } };
		}

		/// <summary>A stand-alone stack of this code and count, for showing it in the list.</summary>
		public static Solleren.Griffon.Network.StackedItemInfo GetTempStackedItemInfo(int code, int count)
		{
			return new Solleren.Griffon.Network.StackedItemInfo(code, count);
		}
	}
}
