/*
 * Large creep that drops hate beyond 4 plus the target's body radius, fights inside 3.5, and
 * approaches in the band between.
 */
using UnityEngine;

public class MOB_909114001 : LargeCreepAIBase
{
	protected override void EnemyAttack()
	{
		Vector3 absTargetVector = GetAbsTargetVector();
		if (4f + TargetObject.BodyRadius < TargetDistance)
		{
			RemoveHate(TargetObject.ObjectID);
		}
		else if (TargetDistance < 3.5f + TargetObject.BodyRadius)
		{
			if (absTargetVector.z < 1f)
			{
				// Rolls 0 to 99: below 10 slot 2, 10 to 24 slot 3, 25 to 64 slot 1, and 65 to 99
				// approaches. Only the keep-range branch requests a cooldown.
				int num = UnityEngine.Random.Range(0, 100);
				if (num < 10)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
				else if (num < 25)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_03);
				}
				else if (num < 65)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_01);
				}
				else
				{
					ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
				}
			}
			else
			{
				ActivateKeepRangeAI(1.5f, 0.5f, false, UnityEngine.Random.Range(1.5f, 2f));
				RequestCooldown();
			}
		}
		else
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}
}
