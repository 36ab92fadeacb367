/*
 * A SkillAttack that changes only its reported state type, to NML_ATK.
 */
namespace Griffon.ObjectState
{
	public class NormalAttack : SkillAttack
	{
		public NormalAttack()
		{
		}

		public override OBJECT_STATE StateType { get { return OBJECT_STATE.NML_ATK; } }
	}
}
