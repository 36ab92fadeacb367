/*
 * Connects the SimpleAI navigation library to AIPathBase. Init gets the shared
 * PathManagerComponent from PathFindingManager, attaches a PathAgentComponent that points at it,
 * and keeps the terrain as a PathGrid when it is one. RequestPath cancels the previous query,
 * starts a new one and sets the three status flags. OnPathRequestSucceeded turns a finished query
 * into the smoothed path that GetPath returns, and OnPathRequestFailed drops the query.
 * RequestPath runs Init itself if Init has not yet run.
 */
using UnityEngine;

using SimpleAI.Navigation;

namespace AI.Path
{   
    /// <summary>
    /// SimpleAIの経路探索を使用して、経路を取得するクラス、デバッグ表示範囲
    /// </summary>
    public class AISimplePath : AIPathBase
    {
        private PathManagerComponent m_pathManagerComponent;
        private PathAgentComponent  m_pathAgentComponent;
       
        private IPathRequestQuery   m_query;
        private PathGrid			m_pathGrid;

        /// <summary>
        /// Status of the latest request. RequestPath sets only m_processingRequest; success or
        /// failure clears it and sets m_pathReady or m_requestFailed.
        /// </summary>
        private bool	m_pathReady;
        private bool	m_requestFailed;
        private bool	m_processingRequest;

        private Vector3[] m_path;
        
        public override void Init()
        {   
            PathFindingManager pathFindingManager           = Game.Manager.ManagerBase<PathFindingManager>.GetInstance();
            PathManagerComponent		pathManagerComponent    = pathFindingManager.GetSimplePathManagerComponent();
            
            m_pathManagerComponent      = pathManagerComponent;
            m_pathAgentComponent        = Griffon.Utility.AddSingleComponent<PathAgentComponent>(gameObject);
            m_pathAgentComponent.m_pathManager = m_pathManagerComponent;
            
            // With any other terrain m_pathGrid stays null, and GetRandomPos then returns
            // Vector3.zero.
            if (pathManagerComponent.PathTerrain == null || !(pathManagerComponent.PathTerrain is PathGrid)) 
            {   
                Logger.Warning("AISimplePath: Only PathGrid if fully supported right now.");
            }   
            else 
            {   
                m_pathGrid = (PathGrid)pathManagerComponent.PathTerrain;
            }   

            // Reset clears all three flags, so a freshly initialised component reports neither
            // ready, failed nor processing.
            m_query = null;
            Reset();
        }   
        
        public override void Reset()
        {
            m_pathReady         = false;
            m_requestFailed     = false;
            m_processingRequest = false;
        }
            
        public override uint RequestPath(Vector3 start, Vector3 dest, float replanInterval)
        {   
            // The ID is incremented before anything else, so even a request that fails gets a new
            // ID, and every earlier ID stops matching in IsPathReady(uint).
            m_requestID++;
            
            if (null == m_pathManagerComponent)
            {   
                Init();
            }

            // Drops the previous query so only the newest request stays outstanding. On the first
            // call, or after a failure, m_query is null here.
            m_pathManagerComponent.RemoveRequest(m_query);

            NavTargetPos    navTargetPos    = new NavTargetPos(dest, m_pathManagerComponent.PathTerrain);
			PathPlanParams  pathPlanParams  = new PathPlanParams(start, navTargetPos, replanInterval);
			m_query = m_pathManagerComponent.RequestPathPlan(pathPlanParams, m_pathAgentComponent);

            // If no query was created, the request is marked as failed, yet a new ID is still
            // returned.
            if (null == m_query) 
            {
                OnPathRequestFailed();
                return m_requestID;
            }
            
            // The flags are set only once a query exists, and a ready flag left over from the last
            // path is cleared here.
            m_pathReady         = false;
            m_requestFailed     = false;
            m_processingRequest = true;
            
            return m_requestID;
        }
        
        protected override bool IsPathReady()
        {   
            return m_pathReady;
        }
        
        public override bool IsRequestFailed()
        {   
            return m_requestFailed;
        }
        
        public override bool IsProcessingRequest()
        {   
            return m_processingRequest;
        }
        
        public override Vector3[] GetPath()
        {   
            return m_path;
        }
        
        public override Vector3 GetRandomPos()
        {   
            // Without a PathGrid there are no cells to sample, so the origin is returned.
            if (null == m_pathGrid) 
            {
                return Vector3.zero;
            }

            int cellIndex = Random.Range(0, m_pathGrid.NumberOfCells - 1);
            Vector3 dest = m_pathGrid.GetCellCenter(cellIndex);
            
            return dest;
        }
        
        private void OnPathRequestSucceeded(IPathRequestQuery request)
        {
            // The raw path comes from the agent's manager terrain; Init pointed the agent at the
            // same manager as m_pathManagerComponent.
            Vector3[] tempPath          = request.GetSolutionPath(m_pathAgentComponent.PathManager.PathTerrain);
            m_pathReady                 = true;
            m_requestFailed             = false;
            m_processingRequest         = false;
            
			Vector3[] smoothPath        = tempPath;
			Vector3[] portalsLeft, portalsRight;
			// Portal edges along the raw path feed PathSmoother together with the query's own
			// start and goal positions, and m_path is replaced only with the smoothed result.
			m_pathManagerComponent.PathTerrain.ComputePortalsForPathSmoothing(tempPath, out portalsLeft, out portalsRight);

			smoothPath = PathSmoother.Smooth(tempPath, request.GetStartPos(), request.GetGoalPos(), portalsLeft, portalsRight);
			m_path = smoothPath;
        }
        
        private void OnPathRequestFailed()
        {   
            // Clearing the query means the next RequestPath passes null to RemoveRequest.
            m_query             = null;
            m_pathReady         = false;
            m_requestFailed     = true;
            m_processingRequest = false;
        }
        
        private void OnDrawGizmos()
        {   
            if (IsDebugPathShown() && m_path != null) 
            {   
                Gizmos.color = Color.yellow;

                // Each segment is drawn 0.1 units above its points, and the final point then gets
                // a red wire sphere.
                for (int i = 1; i < m_path.Length; ++i) 
                {   
                    Vector3 first = m_path[i - 1] + Vector3.up * 0.1f;
                    Vector3 second = m_path[i] + Vector3.up * 0.1f;
                    Gizmos.DrawLine(first, second);
                }   
                
				Gizmos.color = Color.red;
				Vector3 dest	= m_path[m_path.Length - 1] + Vector3.up * 0.1f;

				Gizmos.DrawWireSphere(dest, 0.25f);
            }   
        }       
    }
}
