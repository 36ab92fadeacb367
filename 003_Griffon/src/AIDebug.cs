/*
 * A test AI that targets the nearest player, waits 0.8 to 1.0 seconds after each action, and uses
 * a given skill slot on request, but only while it is waiting.
 */
using UnityEngine;

public class AIDebug : AIBase
{
	public override void Start()
    {
        base.Start();

        //ヘイト決定関数をセット。
        ChoiceTargetFunction = IsNearestPlayer;
    }

	protected override void OnActiveActionEnd()
    {
		ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }

    public void Debug_SkillAttack(AISKILL slot)
    {
        if (!IsWait())
        {
            return;
        }

        ActivateSkillAttackAI(slot);
    }

    public bool IsWait()
    {
        return m_nowAction == AIACTION.WAIT;
    }
}
