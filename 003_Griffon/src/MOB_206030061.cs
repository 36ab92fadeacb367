/*
 * Runs an enemy that opens with a one-time appearance skill, then fights by distance and calls
 * OnDivision when hit hard. OnActiveActionEnd idles through EnemyStandby when there is no hate
 * target. With a target, the first decision calls AppearanceAction and every later one calls
 * EnemyAttack. The Impl methods take the skill slot, the wait range and the split IDs as
 * arguments, so subclasses can change them.
 */
using System;
using GriffonData;

public class MOB_206030061 : AIBase
{
    bool m_waitRequest = false;
    /// <summary>
    /// Only AppearanceActionImpl sets this to false, and the value is kept in memory only, so the
    /// appearance skill fires once per instance.
    /// </summary>
    bool m_firstAction = true;

    /// <summary>
    /// 予期せぬ出現AI
    /// </summary>
    public MOB_206030061()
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
        EnemyAttackImpl(1.2f, 2.0f);
    }

    protected void EnemyAttackImpl(float minWaittime, float maxWaitTime)
    {
        // Every attack below sets m_waitRequest, so attacks and waits alternate. With the default
        // 1.2 and 2.0, the pause after an attack is a random float in that range, both ends
        // included.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(minWaittime, maxWaitTime));
            m_waitRequest = false;
        }
        // 距離2以下
        else if (TargetDistance < 2.0f)
        {
            // The int overload of Random.Range returns 0–99, so <= 20 passes for 21 of 100 values:
            // about a 21% chance of SLOT_02, otherwise a short approach.
            if (UnityEngine.Random.Range(0, 100) <= 20)
            {
                // 通常攻撃２
                ActivateSkillAttackAI(AISKILL.SLOT_02);
                m_waitRequest = true;
            }
            else
            {
                ActivateApproachAI(1.0f, UnityEngine.Random.Range(0.5f, 0.6f));
            }
        }
        else if (TargetDistance < 3.5f)
        {
            if (UnityEngine.Random.Range(0, 100) <= 50)
            {
                // スキル攻撃AI
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_waitRequest = true;
            }
            else
            {
                // スキル攻撃AI
                ActivateSkillAttackAI(AISKILL.SLOT_03);
                m_waitRequest = true;
            }
        }
        else if (TargetDistance < 7.5f)
        {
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
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030063,206030064});
    }

    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
        // Hate is added before the check, so even the hit that triggers OnDivision counts toward
        // hate; IDs is the pair that OnDamage supplies.
        if (GetHpRateForAddDamage(damage) <= 80)
        {
            // スキルアクションをトリガーに分裂AIを実行
            OnDivision(skill, IDs);
        }
    }
}
