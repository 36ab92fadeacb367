/*
 * Attack leaf driven by an input-button attack action. Before attacking, it walks the line toward
 * the chosen target to switch to a breakable enemy standing in the way. It then hands off to
 * MoveOrAttack with a 2.5-unit reach, backing off through keep-range when misaligned and closing
 * in when too far.
 */
using UnityEngine;
using BehaviourTreeAI;

public class InputControlAttackEnemyBehaviour : AttackEnemyBehaviour 
{
	private AIInputButtonAttack m_attackAI;
	/// <summary>
	/// 6.25 is 2.5 squared. SetMaxAttackDist squares its argument the same way.
	/// </summary>
	private float m_maxSqrAttackDist = 6.25f;
	
	public InputControlAttackEnemyBehaviour(AIBase ai, FindObjectBase findMethod) : base(ai, findMethod)
	{
		m_attackAI = new AIInputButtonAttack();
	}
	
	public override void Init()
	{
		base.Init();
		m_lastStatus = BehaviourTreeStatus.FAILURE;
		m_attackAI.Stop();
	}
	
	public override void Reset() 
	{
		if(m_lastStatus != BehaviourTreeStatus.RUNNING) 
		{
			m_lastStatus = BehaviourTreeStatus.FAILURE;
			m_attackAI.Stop();
		}
	}
	
	public void SetMaxAttackDist(float attackDist)
	{
		m_maxSqrAttackDist = attackDist * attackDist;
	}

	protected override BehaviourTreeStatus UpdateActionNodeBehaviour() 
	{
		BattleData fisrtTarget = FindTarget();
		if(null == fisrtTarget) 
		{
			m_attackAI.Stop();
			return BehaviourTreeStatus.FAILURE;
		}
		
		Vector3 myPos = m_objAI.battleData.CachedTransform.position;
		// Mathf.Sign returns 1 for 0, so a target level with the AI is treated as lying on the
		// positive side.
		float centerSignX = Mathf.Sign(myPos.x - fisrtTarget.CachedTransform.position.x);
		float centerSignZ = Mathf.Sign(myPos.z - fisrtTarget.CachedTransform.position.z);
		
		// Check if there are objects that are in the attackable range.
		BattleData target = fisrtTarget;
		// At most 3 hops. Each casts from the AI to a point 2 units short of the current target in
		// x and Z_OFFSET short in z, and the hops stop when nothing new is hit. Example: AI at x
		// 10 and target at x 0 cast toward x 2. If a wall at x 5 is hit, it becomes the target and
		// the next cast aims at x 7.
		for(uint i = 0; null != target && i < 3u; ++i)
		{
			Vector3 targetPos = fisrtTarget.CachedTransform.position;
			targetPos.x += centerSignX * 2.0f;
			targetPos.z += centerSignZ * Z_OFFSET;
			
			target = FindObjectBase.FindInBetween(m_objAI.battleData, targetPos, 65535u, 
													(BattleData bd) => { return bd != null && MobBattleData.IsBreakableObject(bd) 
													&& BattleData.IsEnemy(m_objAI.battleData, bd) && !bd.IsDead; });
			if(null != target && target != fisrtTarget)
			{
				fisrtTarget = target;
			}
			else
			{
				target = null;
			}
		}
		
		return MoveOrAttack(fisrtTarget, m_maxSqrAttackDist, Z_OFFSET);		
	}
	
	protected override void AttackTarget(BattleData target, float sqrDist)
	{
		m_attackAI.ForceTarget(target);
		m_attackAI.Restart();
		m_objAI.StopAndSetActiveAction(m_attackAI);
	}
	
	protected override void LeaveTarget(BattleData target)
	{
		m_attackAI.Stop();
		// The backing-off distance reuses the minimum attack distance as the keep-range x
		// distance.
		ActivateKeepRangeAI(GetMinAttackDist(), true, target);
	}
	
	protected override void ApproachTarget(BattleData target)
	{
		m_attackAI.Stop();
		const float KEEPING_RANGE_X_DIST = 2.0f;
		ActivateKeepRangeAI(KEEPING_RANGE_X_DIST, false, target);
	}
}
