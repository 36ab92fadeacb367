using UnityEngine;
using BehaviourTreeAI;
using System;

/// <summary>
/// Runs a delegate on the AI once per update and always reports SUCCESS. A null delegate is
/// skipped.
/// </summary>
public class GenericActionBehaviour : BehaviourTreeAI.ActionNode 
{
	private AIBase m_objAI;
	private Action<AIBase> m_action;
	private string m_name = string.Empty;

	public GenericActionBehaviour(AIBase ai, string name, Action<AIBase> action) 
	{
		m_objAI = ai;
		m_name = name;
		m_action = action;
	}

	protected override BehaviourTreeStatus UpdateActionNodeBehaviour() 
	{
		if(null != m_action) m_action(m_objAI);
		return BehaviourTreeStatus.SUCCESS;
	}
}
