/*
 * Single member NONE, value 0, the default of any such field.
 */
namespace Solleren.Griffon.Network
{
	public enum CHARACTERISTIC
	{
		NONE
	}
}
