/*
 * Wraps an AIActionBase as a tree leaf. The first update restarts the action and installs it on
 * the AI. Later updates report SUCCESS once the AI's active action is no longer this one, and
 * RUNNING until then.
 */
using UnityEngine;
using BehaviourTreeAI;

namespace BehaviourTreeAI;

public class ActionBehaviour : BehaviourTreeAI.ActionNode 
{
	private AIActionBase m_action;
	private AIBase m_objAI;
	private bool m_isSetup;

	public ActionBehaviour(AIBase ai, AIActionBase action) 
	{
		m_objAI = ai;
		m_action = action;
	}
	
	public override void Init() 
	{
		base.Init();
		m_isSetup = false;
	}

	public override void Reset() 
	{
		// Re-initialising only when not RUNNING means a reset mid-action does not restart the
		// action on the next update.
		if(m_lastStatus != BehaviourTreeStatus.RUNNING) Init();
	}

	protected override BehaviourTreeStatus UpdateActionNodeBehaviour() 
	{
		if(m_lastStatus == BehaviourTreeStatus.RUNNING && m_isSetup) 
		{
			if(m_objAI.GetActiveAction() != m_action)
			{
				return BehaviourTreeStatus.SUCCESS;
			}
			else 
			{
				return BehaviourTreeStatus.RUNNING;
			}
		}
		
		m_action.Restart();
		m_objAI.StopAndSetActiveAction(m_action);
		m_isSetup = true;
		
		return BehaviourTreeStatus.RUNNING;
	}
}
