/*
 * A Stationary state that reports IMMOBILIZED and answers true to IsImmobilized.
 */
namespace Griffon.ObjectState
{
	public class Immobilized : Stationary
	{
		public Immobilized()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.IMMOBILIZED; } }

		public override bool IsImmobilized()
		{
			return true;
		}
	}
}
