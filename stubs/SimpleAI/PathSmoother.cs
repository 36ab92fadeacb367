// Stand-in for the SimpleAI navigation kit's PathSmoother (an outside path-finding asset): pulls a
// grid path tight through the portals it crosses (the funnel method), so only the corners where it
// must turn stay.
using System.Collections.Generic;
using UnityEngine;

namespace SimpleAI.Navigation
{
	public static class PathSmoother
	{
		public static Vector3[] Smooth(Vector3[] roughPath, Vector3 startPos, Vector3 goalPos, Vector3[] portalLeftEndPts, Vector3[] portalRightEndPts)
		{
			// The start and the goal close the funnel at both ends as portals of no width.
			var lefts = new List<Vector3> { startPos };
			var rights = new List<Vector3> { startPos };
			lefts.AddRange(portalLeftEndPts);
			rights.AddRange(portalRightEndPts);
			lefts.Add(goalPos);
			rights.Add(goalPos);

			var points = new List<Vector3> { startPos };
			Vector3 apex = startPos, left = startPos, right = startPos;
			int leftIndex = 0, rightIndex = 0;
			for (int i = 1; i < lefts.Count; i++)
			{
				Vector3 newLeft = lefts[i], newRight = rights[i];
				// The right side moves in unless that crosses the left side, which then becomes a corner
				// (a side still at the apex bounds nothing).
				if (Side(apex, right, newRight) >= 0f)
				{
					if (apex == right || apex == left || Side(apex, left, newRight) < 0f)
					{
						right = newRight;
						rightIndex = i;
					}
					else
					{
						points.Add(left);
						apex = right = left;
						i = rightIndex = leftIndex;
						continue;
					}
				}
				if (Side(apex, left, newLeft) <= 0f)
				{
					if (apex == left || apex == right || Side(apex, right, newLeft) > 0f)
					{
						left = newLeft;
						leftIndex = i;
					}
					else
					{
						points.Add(right);
						apex = left = right;
						i = leftIndex = rightIndex;
						continue;
					}
				}
			}
			if (points[points.Count - 1] != goalPos) points.Add(goalPos);
			return points.ToArray();
		}

		// Above zero when point lies to the left of the line from origin through towards, seen from
		// above (x right, z forward).
		private static float Side(Vector3 origin, Vector3 towards, Vector3 point)
		{
			Vector3 a = towards - origin, b = point - origin;
			return a.x * b.z - a.z * b.x;
		}
	}
}
