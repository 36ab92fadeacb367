namespace Solleren.Griffon.Network
{
	public enum BULLET_TRAJECTORY_TYPE
	{
		/// <summary>
		/// Codes run from 0 in declaration order.
		/// </summary>
		STRAIGHT,
		PARABOLA,
		FALLDOWN_1,
		FALLDOWN_2,
		FALLDOWN_3,
		FALLDOWN_4,
		FALLDOWN_5,
		FALLDOWN_6,
		BELCH,
		DIRECTED_PARABOLA,
		ROCKET,
		FREEFALL,
	}
}
