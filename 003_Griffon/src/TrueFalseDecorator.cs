using BehaviourTreeAI;
using UnityEngine;

/// <summary>
/// Lets its child run in alternating windows: true for trueTime seconds, then false for falseTime
/// seconds, and so on.
/// </summary>
public class TrueFalseDecorator : DecoratorNode
{
	private float m_trueTime = 1.0f;
	private float m_falseTime = 1.0f;
	private float m_remainingTime = 0.0f;
	private bool m_state = false;

	public TrueFalseDecorator(BehaviourTreeAI.BaseNode executeNode, float trueTime, float falseTime) : base(executeNode) 
	{
		m_trueTime = trueTime;
		m_falseTime = falseTime;
	}
	
	public override void Init()
	{
		// Only the timer is cleared, so the next check toggles away from whatever state was last
		// held.
		m_remainingTime = 0.0f;
	}
	
	protected override bool CanExecute() 
	{
		m_remainingTime -= Time.deltaTime;
		if(m_remainingTime > 0.0f) return m_state;
		
		// The state starts false, so the first check switches to true. Example: with trueTime 1
		// and falseTime 2, the child is allowed for about 1 second, then blocked for about 2.
		m_state = !m_state;
		if(m_state)
		{
			m_remainingTime = m_trueTime;
		}
		else
		{
			m_remainingTime = m_falseTime;
		}
		
		return m_state;
	}
}
