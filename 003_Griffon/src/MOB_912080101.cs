/*
 * Large creep that drops hate beyond 4 plus the target's body radius, fights inside an inner band,
 * and approaches in between.
 */
using UnityEngine;

public class MOB_912080101 : LargeCreepAIBase
{
	protected override void EnemyAttack()
	{
		Vector3 absTargetVector = GetAbsTargetVector();
		if (4f + TargetObject.BodyRadius < TargetDistance)
		{
			RemoveHate(TargetObject.ObjectID);
		}
		else if (TargetDistance + battleData.BodyRadius < 3.5f + TargetObject.BodyRadius)
		{
			if (absTargetVector.z < 1f)
			{
				// Rolls 0 to 99: 5% slot 4, 20% slot 2, 45% slot 1 and 30% approach.
				int num = UnityEngine.Random.Range(0, 100);
				if (num < 5)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_04);
				}
				else if (num < 25)
				{
					ActivateSkillAttackAI(AISKILL.SLOT_02);
				}
				else if (num < 70)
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
				// The keep-range distance is both body radii plus 1.5.
				SetActiveAction(new AIKeepRange(battleData.BodyRadius + TargetObject.BodyRadius + 1.5f, 0.5f, false, UnityEngine.Random.Range(1.5f, 2f)));
				RequestCooldown();
			}
		}
		else
		{
			ActivateApproachAI(1f, UnityEngine.Random.Range(0.5f, 0.6f));
		}
	}
}
