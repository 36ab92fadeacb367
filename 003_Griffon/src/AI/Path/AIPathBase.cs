/*
 * Defines what an AI object's path-finding component must provide: subclasses start path requests
 * and report their progress, while the base class keeps the latest request ID so a caller can tell
 * a current result from a stale one. When the component is destroyed, it removes itself from the
 * PathFindingManager if one exists.
 */
using UnityEngine;

namespace AI.Path
{
    public abstract class AIPathBase : MonoBehaviour
    {
        protected uint m_requestID; 

        public abstract void	Init();
        public abstract void	Reset();

        public abstract uint	RequestPath(Vector3 start, Vector3 dest, float replanInterval);
        
        protected abstract bool	IsPathReady();
        
        /// <summary>
        /// Returns false whenever requestID is not the latest one issued, so a caller holding an
        /// older ID never takes a newer request's path as its own.
        /// </summary>
        public bool IsPathReady(uint requestID) 
        {
            if (m_requestID != requestID)
            {
                return false;
            }

            return IsPathReady();
        }

		public uint GetRequestID() 
        {
			return m_requestID;
		}
        
        public abstract bool	IsRequestFailed();
        
        public abstract bool	IsProcessingRequest();
        
        public abstract Vector3[] GetPath();

        public abstract Vector3	GetRandomPos();

        public void ShowDebugPath(bool show) 
        {
            return;
        }

        public bool IsDebugPathShown() 
        {
            return false;
        }

        private void OnDestroy() 
        {   
            PathFindingManager pathFindingManager = Game.Manager.ManagerBase<PathFindingManager>.GetInstance();
            if (pathFindingManager != null) 
            {   
                pathFindingManager.UnregisterAIPathComponent(this);
            }   
        }   
    }
}
