// Stand-in for the SimpleAI navigation kit's PathManagerComponent (an outside path-finding asset):
// takes path requests and, on its next Update, plans each with an A* search over the grid cells,
// then answers the agent. A planner gives up after m_maxNumberOfNodesPerPlanner cells (0: no limit).
using System.Collections.Generic;
using UnityEngine;
using SimpleAI.Navigation;
using SimpleAI.Planning;

public class PathManagerComponent : MonoBehaviour
{
	public int m_maxNumberOfNodesPerPlanner;
	public PathGridComponent m_pathTerrainComponent;

	private readonly List<PathRequest> m_requests = new List<PathRequest>();

	public IPathTerrain PathTerrain { get { return m_pathTerrainComponent == null ? null : m_pathTerrainComponent.Grid; } }

	public IPathRequestQuery RequestPathPlan(PathPlanParams pathPlanParams, IPathAgent agent)
	{
		if (PathTerrain == null || agent == null) return null;
		var request = new PathRequest(pathPlanParams.StartPos, pathPlanParams.Target.GetNavTargetPosition(), agent);
		m_requests.Add(request);
		return request;
	}

	public void RemoveRequest(IPathRequestQuery request)
	{
		m_requests.Remove(request as PathRequest);
	}

	private void Update()
	{
		PathRequest[] pending = m_requests.ToArray();
		m_requests.Clear();
		foreach (PathRequest request in pending)
		{
			request.Solution = FindPath((PathGrid)PathTerrain, request.GetStartPos(), request.GetGoalPos());
			request.Completed = true;
			if (request.Solution != null) request.GetPathAgent().OnPathAgentRequestSucceeded(request);
			else request.GetPathAgent().OnPathAgentRequestFailed();
		}
	}

	// A* over free cells: a step costs the distance between cell centres, the estimate is the
	// straight distance left.
	private LinkedList<Node> FindPath(PathGrid grid, Vector3 start, Vector3 goal)
	{
		int startIndex = grid.GetPathNodeIndex(start), goalIndex = grid.GetPathNodeIndex(goal);
		if (startIndex < 0 || goalIndex < 0 || grid.IsSolid(startIndex) || grid.IsSolid(goalIndex)) return null;

		Vector3 goalCentre = grid.GetCellCenter(goalIndex);
		var cost = new Dictionary<int, float> { { startIndex, 0f } };
		var from = new Dictionary<int, int>();
		var closed = new HashSet<int>();
		var open = new SortedSet<(float estimate, int index)> { (Vector3.Distance(grid.GetCellCenter(startIndex), goalCentre), startIndex) };
		while (open.Count > 0)
		{
			int current = open.Min.index;
			open.Remove(open.Min);
			if (current == goalIndex)
			{
				var path = new LinkedList<Node>();
				for (int i = goalIndex; ; i = from[i])
				{
					path.AddFirst(new Node { Index = i });
					if (i == startIndex) return path;
				}
			}
			closed.Add(current);
			if (m_maxNumberOfNodesPerPlanner > 0 && closed.Count >= m_maxNumberOfNodesPerPlanner) return null;
			foreach (int next in grid.GetFreeNeighbours(current))
			{
				if (closed.Contains(next)) continue;
				Vector3 centre = grid.GetCellCenter(next);
				float nextCost = cost[current] + Vector3.Distance(grid.GetCellCenter(current), centre);
				float known;
				if (cost.TryGetValue(next, out known))
				{
					if (known <= nextCost) continue;
					open.Remove((known + Vector3.Distance(centre, goalCentre), next));
				}
				cost[next] = nextCost;
				from[next] = current;
				open.Add((nextCost + Vector3.Distance(centre, goalCentre), next));
			}
		}
		return null;
	}

	private class PathRequest : IPathRequestQuery
	{
		private readonly Vector3 m_start, m_goal;
		private readonly IPathAgent m_agent;

		public PathRequest(Vector3 start, Vector3 goal, IPathAgent agent) { m_start = start; m_goal = goal; m_agent = agent; }

		public LinkedList<Node> Solution;
		public bool Completed;

		public LinkedList<Node> GetSolutionPath() { return Solution; }

		public Vector3[] GetSolutionPath(IPathTerrain world)
		{
			if (Solution == null) return null;
			var points = new List<Vector3>();
			foreach (Node node in Solution) points.Add(world.GetPathNodePos(node.Index));
			return points.ToArray();
		}

		public Vector3 GetStartPos() { return m_start; }
		public Vector3 GetGoalPos() { return m_goal; }
		public IPathAgent GetPathAgent() { return m_agent; }
		public bool HasCompleted() { return Completed; }
		public bool HasSuccessfullyCompleted() { return Completed && Solution != null; }
		public bool HasFailed() { return Completed && Solution == null; }
	}
}
