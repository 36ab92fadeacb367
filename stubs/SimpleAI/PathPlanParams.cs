// Stand-in for the SimpleAI navigation kit's PathPlanParams and NavTargetPos (an outside
// path-finding asset): what a path request asks for.
using UnityEngine;

namespace SimpleAI.Navigation
{
	public class PathPlanParams
	{
		public PathPlanParams(Vector3 startPos, INavTarget target, float replanInterval)
		{
			StartPos = startPos;
			Target = target;
			ReplanInterval = replanInterval;
		}

		public Vector3 StartPos { get; private set; }
		public INavTarget Target { get; private set; }
		public float ReplanInterval { get; private set; }
	}

	// A fixed goal, moved onto the terrain's floor.
	public class NavTargetPos : INavTarget
	{
		private Vector3 m_position;

		public NavTargetPos(Vector3 position, IPathTerrain terrain)
		{
			m_position = terrain == null ? position : terrain.GetValidPathFloorPos(position);
		}

		public Vector3 GetNavTargetPosition() { return m_position; }
	}
}
