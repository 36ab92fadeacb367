/*
 * A penguin enemy that targets the nearest player. After each action it acts on the target's
 * distance one time in three, and otherwise waits 0.8 to 1.0 seconds.
 */
using UnityEngine;

public class PenguinA : AIBase
{
	public override void Start()
    {
        base.Start();

        //ヘイト決定関数をセット。
        ChoiceTargetFunction = IsNearestPlayer;
    }

    /// <summary>
    /// Random.Range(0, 3) on ints returns 0, 1 or 2. The distance checks run in order, so at 9
    /// units the target is past 8.5 and not above 10, and the penguin takes the approach branch.
    /// </summary>
    protected override void OnActiveActionEnd()
    {
        //攻撃できるかどうかは3回に一回のランダムアクション 

		if (Random.Range(0, 3) == 0)
		{
            //目標までの距離が2.5メートル以内なら弱攻撃。
            if (TargetDistance < 2.5f)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_02);
            }
            //目標までの距離が8.5メートル以内なら強攻撃。
            else if (TargetDistance < 8.5f)
            {
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            //目標までの距離が10メートル以上なら静止。
            else if (TargetDistance > 10f)
            {
                ActivateWaitAI(0.2f);
            }
            //目標までの距離が8メートル以上なら接近。
            else if (TargetDistance > 8)
            {
                ActivateApproachAI(1, Random.Range(0.5f, 2.0f));
            }
            //それ以外は静止。
            else
            {
                ActivateWaitAI(Random.Range(0.8f, 1.3f));
            }
        }
        else
        {
            ActivateWaitAI(Random.Range(0.8f, 1.0f));
        }
    } 
}
