/*
 * Runs a hit-and-retreat enemy that keeps no state between calls; each EnemyAttack depends only on
 * the target distance and a random roll. Under 1.5 it strikes with SLOT_01, from 1.5 to 5.0 it
 * backs off with AIAway, from 5.0 to 5.5 it usually strikes, and from 5.5 on it approaches. Damage
 * only adds hate.
 */
using System;
using GriffonData;

// 戦闘パターン：エイプ
public class MOB_207010090 : AIBase
{
    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        // ターゲット再評価を敵Updateで毎フレーム行う
        AddUpdateHateForRange(1, 5);
    }

    /// <summary>
    /// 戦闘AI
    /// </summary>
    protected override void EnemyAttack()
    {
        // 距離1.5以下
        if (TargetDistance < 1.5)
        {
            ActivateSkillAttackAI(AISKILL.SLOT_01);
        }
        else if (TargetDistance < 5.0)
        {
            SetActiveAction(new AIAway(5.0f, 3.0f));
        }
        else if (TargetDistance < 5.5)
        {
            // 71 of the values 0–99 pass: about 71% SLOT_01, otherwise a 0.8–1.0 wait.
            if (UnityEngine.Random.Range(0, 100) <= 70)
            {
                // 通常攻撃
                ActivateSkillAttackAI(AISKILL.SLOT_01);
            }
            else
            {
                ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
            }
        }
        else
        {
            ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
        }
    }

    /// <summary>
    /// 待機AI
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
    }

    protected override void OnDamage(uint attackerUID, uint damage)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
    }
}
