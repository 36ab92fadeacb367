/*
 * Base behaviour-tree action that picks a target through the injected finder and keeps it until
 * the target is null or dead. On each tick MoveOrAttack chooses between attacking, backing away
 * and approaching. Subclasses supply those three reactions, usually by handing the AI an
 * AIKeepRange move through ActivateKeepRangeAI. The node always reports RUNNING while it has a
 * target.
 */
using UnityEngine;
using BehaviourTreeAI;

public abstract class AttackEnemyBehaviour : BehaviourTreeAI.ActionNode 
{
	protected const float Z_OFFSET = 0.8f;
	protected AIBase m_objAI;
	private BattleData m_targetBattleData;
	private float m_lastAttackTime;
	private float m_minAttackDist;
	private FindObjectBase m_findMethod;
	private AIKeepRange m_keepRangeAI;
	/// <summary>
	/// The cooldown starts at 3 seconds. m_lastAttackTime starts at 0, so the first attack happens
	/// only once Time.time has passed this interval.
	/// </summary>
	private float m_attackInterval = 3.0f;

	/// <summary>
	/// Per tick MoveOrAttack calls exactly one of these three hooks, or none when the target is in
	/// range but the cooldown has not passed.
	/// </summary>
	protected abstract void AttackTarget(BattleData target, float sqrDist);
	protected abstract void LeaveTarget(BattleData target);
	protected abstract void ApproachTarget(BattleData target);
	
	public AttackEnemyBehaviour(AIBase ai, FindObjectBase findMethod)
	{
		m_objAI = ai;
		m_findMethod = findMethod;
		m_keepRangeAI = new AIKeepRange(2.5f, Z_OFFSET, false);
	}
	
	public override void Init()
	{
		base.Init();
		m_targetBattleData = null;
	}

	public override void Reset() 
	{
		// A running node keeps its target across a reset. Otherwise the status drops to FAILURE
		// and the next FindTarget searches again.
		if(m_lastStatus != BehaviourTreeStatus.RUNNING) 
		{
			m_lastStatus = BehaviourTreeStatus.FAILURE;
			m_targetBattleData = null;
		}
	}
	
	public void SetMinAttackDist(float minDist)
	{
		m_minAttackDist = minDist;
	}
	
	public void SetAttackInterval(float attackInterval)
	{
		m_attackInterval = attackInterval;
	}
	
	protected float GetLastAttackTime()
	{
		return m_lastAttackTime;
	}
	
	public string GetTargetBattleDataName()
	{
		if(null == m_targetBattleData) return string.Empty;
		
		return m_targetBattleData.gameObject.name;
	}

	protected BattleData FindTarget()
	{
		if(null == m_targetBattleData || m_targetBattleData.IsDead)
		{
			m_targetBattleData = m_findMethod.FindObject();
		}
		
		return m_targetBattleData;
	}
	
	protected BehaviourTreeStatus MoveOrAttack(BattleData target, float attackSqrDist, float zThreshold)
	{
		Vector3 toTargetVec = target.CachedTransform.position - m_objAI.battleData.CachedTransform.position;
		if(toTargetVec.sqrMagnitude < attackSqrDist)
		{
			// Example: with attackSqrDist 6.25 and zThreshold 0.8, a target offset (2, 0, 0.5)
			// gives sqrMagnitude 4.25, so it is in range and z-aligned and gets attacked. At z 1.0
			// the z test fails and LeaveTarget runs instead. m_minAttackDist is compared here
			// against the squared distance.
			if(Mathf.Abs(toTargetVec.z) < zThreshold && toTargetVec.sqrMagnitude >= m_minAttackDist)
			{
				if(Time.time - m_lastAttackTime > m_attackInterval)
				{
					m_lastAttackTime = Time.time;
					AttackTarget(target, toTargetVec.sqrMagnitude);
				}
			}
			else
			{
				LeaveTarget(target);
			}
		}
		else
		{
			ApproachTarget(target);
		}
			
		return BehaviourTreeStatus.RUNNING;
	}
	
	protected void ActivateKeepRangeAI(float xDistance, bool isLeave, BattleData target)
	{
		m_keepRangeAI.ForceTarget(target);
		m_keepRangeAI.SetXDistance(xDistance);
		m_keepRangeAI.SetLeave(isLeave);
		m_objAI.StopAndSetActiveAction(m_keepRangeAI);
	}
	
	protected float GetMinAttackDist()
	{
		return m_minAttackDist;
	}
}
