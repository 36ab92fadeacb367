/*
 * Gender values: MALE is 0, the default, and FEMALE is 1.
 */
namespace Solleren.Griffon.Network
{
	public enum GENDER
	{
		MALE,
		FEMALE
	}
}
