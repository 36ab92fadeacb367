/*
 * Large creep that drops hate beyond 3.5 plus the target's body radius, fights inside 3, and
 * approaches in between. Close in, it attacks with slot 1 when Probability(85) passes and slot 2
 * otherwise, or keeps range if the Z gap is 1.5 or more.
 */
using UnityEngine;

public class MOB_908110001 : LargeCreepAIBase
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
				ActivateKeepRangeAI(2f, 0.5f, false, UnityEngine.Random.Range(1.5f, 2f));
			}
			RequestCooldown();
		}
		else
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}
}
