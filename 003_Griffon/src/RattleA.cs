/*
 * A rattle enemy that targets the nearest player. Its choice after each action comes from
 * OnActiveActionEndImpl, which subclasses B to D call with their own distances and times.
 */
using UnityEngine;

/// <summary>
/// ガラガラ剣士の嫌な動き
/// A : とにかく
/// </summary>
public class RattleA : AIBase
{
	public override void Start()
	{
		base.Start();

		//ヘイト決定関数をセット。
		ChoiceTargetFunction = IsNearestPlayer;
	}

	protected override void OnActiveActionEnd()
	{
        OnActiveActionEndImpl(
                     nearTargetDistance:    1.5f, 
                     farTargetDistance: 	10f, 
                     approachDistance:	    1f, 
                     minApproachMoveTime:	0.5f, 
                     maxApproachMoveTime:	2,
                     minWaitTime:           0.8f,
                     maxWaitTime:           1.3f,
                     minWaitTime2:          0.8f, 
                     maxWaitTime2:          1.0f);
	}

    /// <summary>
    /// One time in three it acts on distance: closer than nearTargetDistance it attacks with slot
    /// 1, beyond farTargetDistance it waits 0.2 s, beyond a fixed 1 unit it approaches, and
    /// otherwise it waits between minWaitTime and maxWaitTime. The other two times it waits between
    /// minWaitTime2 and maxWaitTime2. With A's values, a target at 5 units is approached.
    /// </summary>
    protected void OnActiveActionEndImpl(
                      float nearTargetDistance, 
                      float farTargetDistance, 
                      float approachDistance, 
					  float minApproachMoveTime, 
					  float maxApproachMoveTime,
					  float minWaitTime,
					  float maxWaitTime,
					  float minWaitTime2, 
					  float maxWaitTime2)
	{
		//攻撃できるかどうかは3回に一回のランダムアクション 
		if (Random.Range(0, 3) == 0)
		{
            if (TargetDistance < nearTargetDistance)
			{
				ActivateSkillAttackAI(AISKILL.SLOT_01);
			}
			else if (TargetDistance > farTargetDistance)
			{
				ActivateWaitAI(0.2f);
			}
			else if (TargetDistance > 1)
			{
				ActivateApproachAI(approachDistance, Random.Range(minApproachMoveTime, maxApproachMoveTime));
			}
			else
			{
				ActivateWaitAI(Random.Range(minWaitTime, maxWaitTime));
			}
		}
		else
		{
			ActivateWaitAI(Random.Range(minWaitTime2, maxWaitTime2));
		}
	}
}
