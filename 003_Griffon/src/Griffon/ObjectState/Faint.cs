/*
 * A Stationary state whose only change is to report FAINT as its type.
 */
namespace Griffon.ObjectState
{
	public class Faint : Stationary
	{
		public Faint()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.FAINT; } }
	}
}
