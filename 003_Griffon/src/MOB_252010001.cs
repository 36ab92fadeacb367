/*
 * Casts slot 1 whenever the target is within 2.5 and otherwise waits 0.5, deciding again after
 * each action.
 */
using UnityEngine;

public class MOB_252010001 : AIBase
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();

        SetCantHateTarget(true);
        ChoiceTargetFunction = IsHatePeak;
        AddUpdateHateForRange(0.3f, 1);
    }

    protected override void OnActiveActionEnd()
    {
        EnemyAttack();

        // Hate is wiped after each action while a hate target exists, so every next choice starts
        // from an empty list.
        if (IsExistHateTarget())
        {
            // ヘイトリスト初期化
            ResetHate();
        }

    }

    protected override void EnemyAttack()
    {
        if (TargetDistance < 2.5f)
        {
            ActivateSkillAttackAsIsAI(AISKILL.SLOT_01);
        }
        else
        {
            ActivateWaitAI(0.5f);
        }
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
    }
}
