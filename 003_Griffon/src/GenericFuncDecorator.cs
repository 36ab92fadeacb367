using BehaviourTreeAI;
using System;

/// <summary>
/// Allows its child exactly when the supplied function returns true, evaluated on every check.
/// </summary>
public class GenericFuncDecorator : DecoratorNode
{
	private Func<bool> m_func;
	private string m_name = "FuncDecorator";

	public GenericFuncDecorator(BehaviourTreeAI.BaseNode executeNode, string name, Func<bool> func) : base(executeNode) 
	{
		m_name = name;
		m_func = func;
	}
	
	protected override bool CanExecute() 
	{
		return m_func();
	}
}
