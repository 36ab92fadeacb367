/*
 * Carries an optional advent type into a state's Restart, overriding the base getter that
 * otherwise returns null.
 */
using Solleren.Griffon.Network;
using UnityEngine;

namespace Griffon.ObjectState
{
	public class AdventExtend : ObjectStateExtend
	{
		private ADVENT_TYPE? m_adventType;

		public AdventExtend(ADVENT_TYPE? advent_type)
		{
			m_adventType = advent_type;
		}

		public override ADVENT_TYPE? GetAdventType()
		{
			return m_adventType;
		}
	}
}
