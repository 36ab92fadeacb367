/*
 * Passes a damage side to a state: GetDamage writes it into the caller's ref variable, which the
 * base version leaves untouched.
 */
using GriffonData;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class DamageExtend : ObjectStateExtend
	{
		private DAMAGE_SIDE m_damageSide;
		private int m_damage;

		public DamageExtend(DAMAGE_SIDE damageSide)
		{
			m_damageSide = damageSide;
		}

		public override void GetDamage(ref DAMAGE_SIDE damageSide)
		{
			damageSide = m_damageSide;
		}
	}
}
