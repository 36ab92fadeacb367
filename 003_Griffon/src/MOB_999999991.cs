/// <summary>
/// Targets its hate peak and waits briefly within about 4.2 units of the target, otherwise creeping
/// closer. When the target starts an action, it logs whether they confront each other and, within 4
/// units, counters with slot 4. Damage adds equal hate.
/// </summary>
public class MOB_999999991 : AIBase
{
	public override void Start()
	{
		base.Start();
		ChoiceTargetFunction = IsHatePeak;
		AddUpdateHateForRange(1f, 5);
	}

	protected override void EnemyAttack()
	{
		if (TargetDistance < 4.2000000476837158)
		{
			ActivateWaitAI(UnityEngine.Random.Range(0.1f, 0.2f));
		}
		else
		{
			ActivateApproachAI(0.2f, UnityEngine.Random.Range(0.1f, 0.1f));
		}
	}

	protected override void OnTargetActionStart(GriffonData.SKILL_ACTION_DATA skill)
	{
		if (IsConfrontTarget())
		{
			Logger.Debug("**********Confront**********");
		}
		else
		{
			Logger.Debug("**********Unconfront**********");
		}
		if (TargetDistance < 4.0)
		{
			ActivateSkillAttackAI(AISKILL.SLOT_04);
		}
	}

	protected override void EnemyStandby()
	{
		ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1f));
	}

	protected override void OnDamage(uint attackerUID, uint damage)
	{
		AddHate(attackerUID, (int)damage);
	}
}
