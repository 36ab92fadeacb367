/*
 * Uses two attack bands. Under 1.2 plus the target's body radius it uses slot 1 when the Z gap is
 * under 1.3, and under 3.5 it uses slot 2 or 3. Either band requests a cooldown, and beyond them
 * it approaches.
 */
using UnityEngine;

public class MOB_912034001 : CreepAIBase
{
	protected override void EnemyAttack()
	{
		Vector3 absTargetVector = GetAbsTargetVector();
		if (TargetDistance < 1.2f + TargetObject.BodyRadius)
		{
			if (absTargetVector.z < 1.3f)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			}
			else
			{
				ActivateKeepRangeAI(1f, 1.5f, false, UnityEngine.Random.Range(1f, 1.2f));
			}
			RequestCooldown();
		}
		else if (TargetDistance < 3.5f + TargetObject.BodyRadius)
		{
			// The outer band accepts a wider Z gap than the inner one.
			if (absTargetVector.z < 1.8f)
			{
				if (Probability(65))
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
				}
			}
			else
			{
				ActivateKeepRangeAI(2.5f, 1.5f, false, UnityEngine.Random.Range(1.5f, 2f));
			}
			RequestCooldown();
		}
		else
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}
}
