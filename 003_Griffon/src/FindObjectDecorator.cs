/*
 * Lets its child run only if the finder returns an object. The first check's result is cached
 * until Init, so later checks reuse it.
 */
using BehaviourTreeAI;
using UnityEngine;

public class FindObjectDecorator : DecoratorNode
{
	private FindObjectBase m_findMethod;
	private BattleData m_lastResult;
	private bool m_useLastResult = false;

	public FindObjectDecorator(BehaviourTreeAI.BaseNode executeNode, FindObjectBase findMethod) : base(executeNode) 
	{
		m_findMethod = findMethod;
	}
	
	public override void Init()
	{
		base.Init();
		m_lastResult = null;
		m_useLastResult = false;
	}
	
	protected override bool CanExecute() 
	{
		if(m_useLastResult) 
		{
			// Cached path: no new search. The result is the cached reference converted to bool.
			return (bool)m_lastResult;
		}

		m_lastResult = m_findMethod.FindObject();
		m_useLastResult = true;
		return (null != m_lastResult);
	}
}
