using UnityEngine;
using BehaviourTreeAI;

/// <summary>
/// Moves the AI in a random 3D direction, in the configured move mode, and picks a new direction
/// every timeToChangeDir seconds. It never finishes on its own: every update reports RUNNING.
/// </summary>
public class RandomMoveBehaviour : BehaviourTreeAI.ActionNode 
{
	private AIBase m_objAI;
	private AIDirectionalMove m_directionalMoveAI;
	private float m_timeToChangeDir;
	private float m_remainingTimeToChangeDir;
	private MOVEMODE m_moveMode;
	
	public RandomMoveBehaviour(AIBase ai, float timeToChangeDir, MOVEMODE moveMode)
	{
		m_objAI = ai;
		m_directionalMoveAI = new AIDirectionalMove(Random.onUnitSphere, float.MaxValue);
		m_timeToChangeDir = timeToChangeDir;
		m_moveMode = moveMode;
	}
	
	public override void Init()
	{
		base.Init();
		// Zeroing the timer makes the first update after Init choose a direction at once.
		m_remainingTimeToChangeDir = 0.0f;
	}
	
	protected override BehaviourTreeStatus UpdateActionNodeBehaviour() 
	{
		m_remainingTimeToChangeDir -= Time.deltaTime;
		if(m_remainingTimeToChangeDir > 0.0f)
		{
			return BehaviourTreeStatus.RUNNING;
		}
		
		m_remainingTimeToChangeDir = m_timeToChangeDir;
		// Random.onUnitSphere includes y, so the move vector is not limited to the horizontal
		// plane.
		m_directionalMoveAI.SetMoveVector(Random.onUnitSphere);
		m_objAI.SwitchMoveMode(m_moveMode);
		m_objAI.StopAndSetActiveAction(m_directionalMoveAI);
			
		return BehaviourTreeStatus.RUNNING;
	}
}
