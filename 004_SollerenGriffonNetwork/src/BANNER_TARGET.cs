/*
 * Banner targets 0 to 3; LOGIN's explicit 3 continues the sequence.
 */
namespace Solleren.Griffon.Network
{
	public enum BANNER_TARGET
	{
		ALL,
		FIRST_JOB,
		SECOND_JOB,
		LOGIN = 3,
	}
}
