/*
 * Keeps a large creep in a melee band. Beyond 3.5 plus the target's body radius it drops hate, and
 * inside 3 it attacks or keeps range. Between the two it approaches: with radius 0.5, it attacks
 * below 3.5, approaches from 3.5 to 4, and drops hate above 4.
 */
using UnityEngine;

public class MOB_906034401 : LargeCreepAIBase
{
	protected override void EnemyAttack()
	{
		Vector3 absTargetVector = GetAbsTargetVector();
		if (3.5f + TargetObject.BodyRadius < TargetDistance)
		{
			RemoveHate(TargetObject.ObjectID);
		}
		else if (TargetDistance < 3f + TargetObject.BodyRadius)
		{
			if (absTargetVector.z < 1.5f)
			{
				if (Probability(85))
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				else
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
			}
			else
			{
				ActivateKeepRangeAI(2f, 1.5f, false, UnityEngine.Random.Range(1.5f, 2f));
			}
			RequestCooldown();
		}
		else
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}
}
