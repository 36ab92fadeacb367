/*
 * Within 4.5 plus the target's body radius it fires slot 1 if the Z gap is under 1, otherwise
 * keeps range, then requests a cooldown; farther out it approaches.
 */
using UnityEngine;

public class MOB_912010201 : CreepAIBase
{
	protected override void EnemyAttack()
	{
		Vector3 absTargetVector = GetAbsTargetVector();
		if (TargetDistance < 4.5f + TargetObject.BodyRadius)
		{
			if (absTargetVector.z < 1f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			}
			else
			{
				ActivateKeepRangeAI(2.5f, 0.5f, false, UnityEngine.Random.Range(1.5f, 2f));
			}
			RequestCooldown();
		}
		else
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}
}
