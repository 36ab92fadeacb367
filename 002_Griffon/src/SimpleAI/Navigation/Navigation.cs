using UnityEngine;
using System.Collections.Generic;
using SimpleAI;
using SimpleAI.Navigation;
using SimpleAI.Planning;

namespace SimpleAI.Navigation {
    /// <summary>
    /// The whole Vector3 is passed, but only x and z are input, as noted below. The result replaces
    /// y.
    /// </summary>
    public interface IHeightmap {
        // input: xz position
        // output: y height
        float SampleHeight(Vector3 position);
    }

    // Identifies an object as capable of having navigation targets
    // such as waypoint following sequences.
    public interface INavTarget {
        // This should return the location of a waypoint object
        // not its floor projection, unless the user decides so,
        // i.e. include the height of physical objects, if desired.
        Vector3 GetNavTargetPosition();
    }

    // Identifies an object as an agent to be used with the Pathfinder
    // system in this namespace
    public interface IPathAgent {
        // should return the position of feet touching the floor, called when 
        // a path is requested for the first time.
        Vector3 GetPathAgentFootPos();
        // called after the path agent requests a path from the pathfinder.
        // this method is the callback called by the Unity dispatcher thread after
        // the path finder job returns one or more paths.
        void OnPathAgentRequestSucceeded(IPathRequestQuery request);
        // called if the user sets a path agent as active a second time after
        // dispatching a goal to the pathfinding system but before the pathfinding
        // system responds. This gives the agent the opportunity to fix the
        // pathfinding problem or issue another type of notification;
        void OnPathAgentRequestFailed();
    }

    // Identifies an object as containing a number of INavFloor floors
    public interface IPathTerrain : IPlanningWorld {
        /// <summary>
        /// GetPathNodePos takes an index of the kind GetPathNodeIndex returns, so the two convert
        /// between world positions and node indices.
        /// </summary>
        int GetPathNodeIndex(Vector3 pos);
        Vector3 GetPathNodePos(int index);
        // given a start and end pos, points, via the out params provided, to subsequent arrays on points
        // that extend from these points toward the finish direction. Supports calculating the portals that a path goes through.
        void ComputePortalsForPathSmoothing(Vector3[] roughPath, out Vector3[] aPortalLeftEndPts, out Vector3[] aPortalRightEndPts);
        bool IsInBounds(Vector3 position);
        Vector3 GetValidPathFloorPos(Vector3 position);
        float GetTerrainHeight(Vector3 position);
    }

    // Identifies a pathfinding problem request for the IPathAgent (interface)
    // The IPathAgent that issues this request is called the "agent".
    // After a request completes, the IPathAgent will get a callback
    // automatically from the dispatcher thread that calls Unity's API.
    //  succed: IPathAgent.OnPathAgentRequestSucceeded(IPathRequestQuery request);
    //  failed: IPathAgent.OnPathAgentRequestFailed();
    // The first gets the success query, which in turn can be used to get the solution path.

    public interface IPathRequestQuery {
        /// <summary>
        /// Two forms of the same solution: planner nodes, or positions resolved through the given
        /// terrain.
        /// </summary>
        LinkedList<Node> GetSolutionPath();
        Vector3[] GetSolutionPath(IPathTerrain world);
        Vector3 GetStartPos();
        Vector3 GetGoalPos();
        IPathAgent GetPathAgent();
        /// <summary>
        /// The success and failure callbacks listed above separate the two outcomes. Read a
        /// solution path only after HasSuccessfullyCompleted.
        /// </summary>
        bool HasCompleted();
        bool HasSuccessfullyCompleted();
        bool HasFailed();
    }
}
