// Stand-in for the SimpleAI navigation kit's PathAgentComponent (an outside path-finding asset): the
// agent a path is planned for; the answer goes to its object as the messages OnPathRequestSucceeded
// and OnPathRequestFailed.
using UnityEngine;
using SimpleAI.Navigation;

public class PathAgentComponent : MonoBehaviour, IPathAgent
{
	public PathManagerComponent m_pathManager;

	public PathManagerComponent PathManager { get { return m_pathManager; } }

	public Vector3 GetPathAgentFootPos() { return transform.position; }

	public void OnPathAgentRequestSucceeded(IPathRequestQuery request)
	{
		gameObject.SendMessage("OnPathRequestSucceeded", request, SendMessageOptions.DontRequireReceiver);
	}

	public void OnPathAgentRequestFailed()
	{
		gameObject.SendMessage("OnPathRequestFailed", SendMessageOptions.DontRequireReceiver);
	}
}
