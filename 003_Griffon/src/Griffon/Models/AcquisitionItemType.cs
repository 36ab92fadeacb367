/*
 * Kinds of acquired item, numbered 0, 1 and 2 in declaration order.
 */
namespace Griffon.Models
{
	public enum AcquisitionItemType
	{
		EquipItem = 0,
		StackItem,
		Money,
	}
}
