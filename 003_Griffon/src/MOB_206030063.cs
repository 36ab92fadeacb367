/*
 * Runs an enemy that fires SLOT_05 once on its first decision with a hate target, then fights by
 * distance. When hit hard it calls OnDivision with 206030065 and 206030066. Its combat logic sits
 * directly in EnemyAttack, with a fixed 0.6–0.8 wait after each attack and no 3.5 band.
 */
using System;
using GriffonData;

public class MOB_206030063 : AIBase
{
    bool m_waitRequest = false;
    /// <summary>
    /// This flag is memory-only; AppearanceActionImpl clears it, so the appearance skill is used
    /// once per instance.
    /// </summary>
    bool m_firstAction = true;

    /// <summary>
    /// 予期せぬ出現AI
    /// </summary>
    public MOB_206030063()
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
    }

    protected override void OnActiveActionEnd()
    {
        if (IsExistHateTarget())
        {
            if (m_firstAction == false)
            {
                // 戦闘AIを実行
                EnemyAttack();
            }
            else
            {
                AppearanceAction();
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
        m_firstAction = false;
    }

    /// <summary>
    /// 戦闘AI
    /// </summary>
    protected override void EnemyAttack()
    {
        // Attacks set m_waitRequest, so the call after an attack always waits 0.6–0.8 and clears
        // the flag.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(0.6f, 0.8f));
            m_waitRequest = false;
        }
        // 距離2以下
        else if (TargetDistance < 2.0f)
        {
            // 21 of the 100 values 0–99 pass, giving SLOT_03 about 21% of the time under distance
            // 2; otherwise it approaches.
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
            // From 2 up to 7.5 it only approaches; at 7.5 or more it waits 0.8–1.0 instead.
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
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030065,206030066});
    }

    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
        // Hate is added before the threshold test, so the hit that triggers OnDivision still
        // counts; IDs comes from OnDamage.
        if (GetHpRateForAddDamage(damage) <= 80)
        {
            // スキルアクションをトリガーに分裂AIを実行
            OnDivision(skill, IDs);
        }
    }
}
