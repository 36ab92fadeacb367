using System.Linq;
using SimpleAI.Navigation;
using UnityEngine;
using Xunit;

namespace Griffon.Tests
{
	public class BattleTests : EngineTest
	{
		// Receives the kit's answer by message, as AISimplePath does.
		class PathReceiver : MonoBehaviour
		{
			public IPathRequestQuery Answer;
			public bool Failed;
			void OnPathRequestSucceeded(IPathRequestQuery request) { Answer = request; }
			void OnPathRequestFailed() { Failed = true; }
		}

		[Fact]
		public void PathFinderGoesAroundAWallAndFailsWhenTheGoalIsShutIn()
		{
			// The scene as PathFindingManager sets it up: a 5 x 5 grid of 1 m cells at the origin,
			// its static solidity a wall along column 2 with a gap in the top row.
			var gridObject = new GameObject("PathGridWithObstacles");
			var grid = gridObject.AddComponent<PathGridComponent>();
			var obstacles = gridObject.AddComponent<ObstacleGridComponent>();
			grid.m_numberOfColumns = 5;
			grid.m_numberOfRows = 5;
			grid.m_cellSize = 1f;
			grid.Refresh();
			bool[] solid = new bool[25];
			for (int row = 0; row < 4; row++) solid[row * 5 + 2] = true;
			obstacles.SetStaticSolidity(solid);
			var manager = new GameObject("PathManager").AddComponent<PathManagerComponent>();
			manager.m_pathTerrainComponent = grid;
			manager.m_maxNumberOfNodesPerPlanner = 25;

			// The agent asks as AISimplePath.RequestPath does.
			var agentObject = new GameObject("mob");
			var receiver = agentObject.AddComponent<PathReceiver>();
			var agent = agentObject.AddComponent<PathAgentComponent>();
			agent.m_pathManager = manager;
			Vector3 start = new Vector3(0.5f, 0f, 0.5f), goal = new Vector3(4.5f, 0f, 0.5f);
			IPathRequestQuery query = manager.RequestPathPlan(new PathPlanParams(start, new NavTargetPos(goal, manager.PathTerrain), 1f), agent);
			EngineLoop.Run(2);

			Assert.Same(query, receiver.Answer);
			Assert.True(query.HasSuccessfullyCompleted());
			Vector3[] cells = query.GetSolutionPath(agent.PathManager.PathTerrain);
			// Up column 0 or 1 to the top row, through the gap, down the other side: 13 cells.
			Assert.Equal(13, cells.Length);
			Assert.Equal(start, cells[0]);
			Assert.Equal(goal, cells[12]);
			Assert.DoesNotContain(cells, c => solid[manager.PathTerrain.GetPathNodeIndex(c)]);
			Assert.Contains(cells, c => c.z > 4f && Mathf.Abs(c.x - 2.5f) < 0.01f);

			// Smoothed through the crossed cell edges it keeps few points, turns at the wall's
			// corners and never cuts through the wall.
			Vector3[] left, right;
			manager.PathTerrain.ComputePortalsForPathSmoothing(cells, out left, out right);
			Vector3[] smooth = PathSmoother.Smooth(cells, query.GetStartPos(), query.GetGoalPos(), left, right);
			Assert.InRange(smooth.Length, 4, 6);
			Assert.Equal(start, smooth[0]);
			Assert.Equal(goal, smooth[smooth.Length - 1]);
			Assert.Contains(new Vector3(2f, 0f, 4f), smooth);
			Assert.Contains(new Vector3(3f, 0f, 4f), smooth);
			for (int i = 1; i < smooth.Length; i++)
				for (float t = 0.01f; t < 1f; t += 0.01f)
					Assert.False(solid[manager.PathTerrain.GetPathNodeIndex(Vector3.Lerp(smooth[i - 1], smooth[i], t))]);

			// Closing the gap shuts the goal in: the agent hears of the failure.
			solid[22] = true;
			obstacles.SetStaticSolidity(solid);
			query = manager.RequestPathPlan(new PathPlanParams(start, new NavTargetPos(goal, manager.PathTerrain), 1f), agent);
			EngineLoop.Run(2);
			Assert.True(receiver.Failed);
			Assert.True(query.HasFailed());
		}

		[Fact]
		public void RouteSetsLoadFromTheirResourcesInOrderAndBackwards()
		{
			// The files of mob type 1, category 20, variation 3: two routes and a set walking them.
			const string dir = "AI/Route/MOB_001_002003/ROUTE_001_002003";
			Resources.Register(dir, new TextAsset("# settings\ncount,2\nset,7,1,0\n"));
			Resources.Register(dir + "_00", new TextAsset("0,0,0\n3,0,4\n"));
			Resources.Register(dir + "_01", new TextAsset("# route 1\n10,0,0\n10,0,2\n13,0,6\n"));
			var routes = new RouteSetList();
			Assert.True(routes.LoadRouteData(1, 20, 3));

			var set = routes.GetRouteSet(7, false);
			Assert.Equal(new uint[] { 1, 0 }, set.Select(r => r.Number));
			Assert.Equal(7f, set[0].TotalExtension, 3);
			Assert.Equal(new Vector3(10f, 0f, 0f), set[0].Points[0]);
			var backwards = routes.GetRouteSet(7, true);
			Assert.Equal(new Vector3(13f, 0f, 6f), backwards[0].Points[0]);
			Assert.Equal(new Vector3(10f, 0f, 0f), set[0].Points[0]);   // the loaded route stays as it was
			Assert.Null(routes.GetRouteSet(8, false));
		}
	}
}
