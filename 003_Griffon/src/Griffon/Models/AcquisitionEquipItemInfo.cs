namespace Griffon.Models
{
	/// <summary>An obtained piece of equipment, by its item code.</summary>
	public class AcquisitionEquipItemInfo : AcquisitionItemInfo
	{
		public int? ItemCode { get; private set; }

		public void SetItem(int? itemCode)
		{
			ItemCode = itemCode;
		}

		public override AcquisitionItemType GetItemType()
		{
			return AcquisitionItemType.EquipItem;
		}
	}
}
