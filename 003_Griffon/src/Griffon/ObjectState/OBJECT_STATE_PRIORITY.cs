namespace Griffon.ObjectState
{
	/// <summary>
	/// Rank of an object state: a state may replace the current one when its rank is the same or
	/// higher (ObjectStateController.CanChangeState), so a later member outranks an earlier one.
	/// </summary>
	public enum OBJECT_STATE_PRIORITY
	{
		NONE = 0,
		TRIVIALITY,
		NORMAL,
		SPECIAL,
		FEAR,
		LOW_DAMAGE,
		EXTREMELY_LOW,
		LOW_BASE_REACTION,
		LOW_BASE_IMMOBILIZE,
		HIGH_LOW_DAMAGE,
		HIGH_BASE,
		HIGH_DAMAGE,
	}
}
