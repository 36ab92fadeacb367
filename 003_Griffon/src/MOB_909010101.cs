/// <summary>
/// Switches to dash movement at every action end before the base handling. It attacks with slot 1
/// inside 1.5 plus the body radius when the Z gap is under 1, and otherwise approaches.
/// </summary>
public class MOB_909010101 : CreepAIBase
{
	protected override void OnActiveActionEnd()
	{
		SwitchMoveMode(MOVEMODE.DASH);
		base.OnActiveActionEnd();
	}

	protected override void EnemyAttack()
	{
		if (GetAbsTargetVector().z < 1f)
		{
			if (TargetDistance < 1.5f + TargetObject.BodyRadius)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
				RequestCooldown();
			}
			else
			{
				ApproachEnemy();
			}
		}
		else
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}
}
