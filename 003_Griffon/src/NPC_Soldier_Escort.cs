/*
 * Keeps a soldier NPC near the nearest player. Farther than 2 units it starts a keep-range move;
 * otherwise, or with no target at all, it waits 0.8 to 1.0 seconds.
 */
using UnityEngine;

public class NPC_Soldier_Escort : AIBase
{

    public override void Start()
    {
        base.Start();

        //ヘイト決定関数をセット。
        ChoiceTargetFunction = IsNearestPlayer;

        AddNpcUpdateHateForRange(0.5f, 5);
    }

    protected override void OnActiveActionEnd()
    {
        if (TargetObject != null)
        {
            Escort();
        }
        else
        {
            EnemyStandby();
        }
    }

    private void Escort()
    {
        if (TargetDistance > 2.0f)
        {
            ActivateKeepRangeAI(1f, 0.5f, false, Random.Range(0.1f, 0.5f));
        }
        else
        {
            EnemyStandby();
        }
    }

    protected override void EnemyStandby()
    {
        ActivateWaitAI(Random.Range(0.8f, 1.0f));
    }
}
