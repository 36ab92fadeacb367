namespace Griffon.Models
{
	/// <summary>Obtained money: gold and CP, either of which may be absent.</summary>
	public class AcquisitionMoneyInfo : AcquisitionItemInfo
	{
		public int? Gold { get; private set; }
		public int? Cp { get; private set; }

		public void SetItem(int? gold, int? cp)
		{
			Gold = gold;
			Cp = cp;
		}

		public override AcquisitionItemType GetItemType()
		{
			return AcquisitionItemType.Money;
		}
	}
}
