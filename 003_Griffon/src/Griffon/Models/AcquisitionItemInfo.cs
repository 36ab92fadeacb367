namespace Griffon.Models
{
	/// <summary>One thing the player obtained, as the acquired-items list shows it: equipment, a stacked item or money.</summary>
	public abstract partial class AcquisitionItemInfo
	{
		public abstract AcquisitionItemType GetItemType();
	}
}
