/// <summary>
/// Switches to FLY on every attack call and back to IDLE on standby. It fires slot 02 only when its
/// AIRotateBase_view sees the target within 6.5, waits 0.5 on the next call, and does nothing if
/// there is no view. Hate equals the damage taken.
/// </summary>
public class MOB_210120000 : AIRotateBase
{
	private bool m_waitRequest;

	public override void Start()
	{
		base.Start();
		AddUpdateHateForRange(1f, 1);
	}

	protected override void EnemyAttack()
	{
		SwitchMoveMode(MOVEMODE.FLY);
		if (m_waitRequest)
		{
			ActivateWaitAI(0.5f);
			m_waitRequest = false;
			return;
		}
		AIRotateBase_view aiView = GetAiView();
		if (aiView == null)
		{
			return;
		}
		if (!aiView.IsObjectInLineOfSight(base.TargetObject.gameObject))
		{
			ActivateWaitAI(0.5f);
		}
		else if (base.TargetDistance < 3f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_02);
			m_waitRequest = true;
		}
		else if (base.TargetDistance < 6.5f)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_02);
			m_waitRequest = true;
		}
	}

	protected override void EnemyStandby()
	{
		base.EnemyStandby();
		SwitchMoveMode(MOVEMODE.IDLE);
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
}
