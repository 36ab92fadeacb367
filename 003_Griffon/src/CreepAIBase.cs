using UnityEngine;

/// <summary>
/// Base of the lane soldiers (creeps): while no enemy is hated they walk their lane's creep route,
/// hating what comes in range; a subclass's EnemyAttack picks the attack, and RequestCooldown makes
/// the next action end a wait of the mob's TurnWaitTime, facing the enemy, before the next choice.
/// </summary>
public class CreepAIBase : AIBase
{
	// The creep route of the stage, its file ROUTE_<stage>_00; the right team walks it backwards.
	private const int CreepRouteNo = 0;

	private bool m_cooldownRequest;

	public override void OnAIStart()
	{
		InitCreepRouteSetList(CreepRouteNo);
		AddUpdateHateForRangeInPvpCreep(0.5f, 5);
		base.OnAIStart();
	}

	protected override void OnActiveActionEnd()
	{
		if (m_cooldownRequest && IsExistHateTarget())
		{
			m_cooldownRequest = false;
			FaceEnemy();
			ActivateWaitAI(battleData.mobData.TurnWaitTime);
			return;
		}
		m_cooldownRequest = false;
		base.OnActiveActionEnd();
	}

	protected override void EnemyStandby()
	{
		// At the route's end the creep stands and looks again after a while.
		if (IsDoneRouteSetMove())
		{
			ActivateWaitAI(Random.Range(0.5f, 0.6f));
		}
		else
		{
			SetActiveAction(new AIRouteMove());
		}
	}

	protected void RequestCooldown()
	{
		m_cooldownRequest = true;
	}

	protected void ApproachEnemy()
	{
		ActivateApproachAI(1f, Random.Range(0.5f, 0.6f));
	}
}
