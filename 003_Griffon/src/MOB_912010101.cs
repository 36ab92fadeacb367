/// <summary>
/// When the target is within 1 unit on Z and 1.5 plus its body radius, uses slot 1 and requests a
/// cooldown; otherwise it closes in.
/// </summary>
public class MOB_912010101 : CreepAIBase
{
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
