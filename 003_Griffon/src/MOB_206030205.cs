/*
 * Runs an enemy that fires a one-time appearance skill, then fights up close and splits when hit
 * hard. OnActiveActionEnd idles when there is no hate target. With one, it calls AppearanceAction
 * while m_firstStep is 1 and EnemyAttack otherwise; the step is mirrored to private parameter slot
 * 0 and reloaded by Start. EnemyAttack alternates a 0.6–0.8 wait with SLOT_03 or an approach.
 * OnDamage passes 206030207 and 206030208 to OnDivision.
 */
using System;
using GriffonData;

/// <summary>
/// 戦闘パターン２AI(分裂兆候機能付き)
/// </summary>
public class MOB_206030205 : AIBase
{
    const int FirstStateIndex = 0;
    bool m_waitRequest = false;
    int m_firstStep = 1;

    /// <summary>
    /// 予期せぬ出現AI
    /// </summary>
    public MOB_206030205()
    {
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Start()
    {
        base.Start();

        ChoiceTargetFunction = IsHatePeak;
        // ターゲット再評価を敵Updateで毎フレーム行う
        AddUpdateHateForRange(1, 3);
        m_firstStep = GetPrivateParam(FirstStateIndex);
    }

    protected override void OnActiveActionEnd()
    {
        if (IsExistHateTarget())
        {
            // Only exactly 1 triggers the appearance; AppearanceActionImpl stores 0 afterwards, so
            // it runs once unless slot 0 holds 1 again.
            if (m_firstStep == 1)
            {
                AppearanceAction();
            }
            else
            {
                // 戦闘AIを実行
                EnemyAttack();
            }
        }
        else
        {
            // 待機AIを実行
            EnemyStandby();
        }
    }

    public virtual void AppearanceAction()
    {
        // 予期せぬ出現
        AppearanceActionImpl(AISKILL.SLOT_05);
    }

    protected void AppearanceActionImpl(AISKILL aiSkill)
    {
        // 予期せぬ出現
        ActivateSkillAttackAI(aiSkill);

        // 予期せぬ出現したかフラグを切り替え
        SetfirstStep(0);
    }

    /// <summary>
    /// 戦闘AI
    /// </summary>
    protected override void EnemyAttack()
    {
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.6f, 0.8f));
            m_waitRequest = false;
        }
        // 距離2以下
        else if (TargetDistance < 2.0f)
        {
            // On a 0–99 roll, 21 values pass: about 21% SLOT_03 under distance 2, otherwise an
            // approach.
            if (UnityEngine.Random.Range(0, 100) <= 20)
            {
                // 通常攻撃２
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_waitRequest = true;
            }
            else
            {
                ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
            }
        }
        else if (TargetDistance < 7.5f)
        {
            // Between 2 and 7.5 it only approaches; at 7.5 or more it waits 0.8–1.0.
            ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
        }
        else
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.8f, 1.0f));
        }
    }

    /// <summary>
    /// 待機AI
    /// </summary>
    protected override void EnemyStandby()
    {
        ActivateWaitAI(UnityEngine.Random.Range(0.2f, 0.3f));
    }

    protected override void OnDamage(uint attackerUID, uint damage, SKILL_ACTION_DATA skill)
    {
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030207,206030208});
    }

    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
        // Hate is counted before the check, so the hit that causes the split still adds hate.
        if (GetHpRateForAddDamage(damage) <= 80)
        {
            // スキルアクションをトリガーに分裂AIを実行
            OnDivision(skill, IDs);
        }
    }

    private void SetfirstStep(int state)
    {
        m_firstStep = state;
        SetPrivateParam(FirstStateIndex, m_firstStep);
    }
}
