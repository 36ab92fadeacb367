namespace Griffon.Models
{
	/// <summary>An obtained stacked item: its code and how many.</summary>
	public class AcquisitionStackItemInfo : AcquisitionItemInfo
	{
		public int? StackedItemCode { get; private set; }
		public int? StackedItemCount { get; private set; }

		public void SetItem(int? stackedItemCode, int? stackedItemCount)
		{
			StackedItemCode = stackedItemCode;
			StackedItemCount = stackedItemCount;
		}

		public override AcquisitionItemType GetItemType()
		{
			return AcquisitionItemType.StackItem;
		}
	}
}
