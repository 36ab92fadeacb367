/*
 * Runs an enemy that opens with a one-time appearance skill, then fights by distance and splits
 * when hit hard. OnActiveActionEnd idles when there is no hate target. With one, it calls
 * AppearanceAction while m_firstStep is 1 and EnemyAttack otherwise. The step is mirrored to
 * private parameter slot 0, so Start restores it instead of always opening again. The Impl methods
 * take the skill slot, wait range and split IDs as arguments for subclasses.
 */
using System;
using GriffonData;

/// <summary>
/// 戦闘パターン２AI(待機からの出現)
/// </summary>
public class MOB_206030203 : AIBase
{
    const int FirstStateIndex = 0;
    bool m_waitRequest = false;
    int m_firstStep = 1;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MOB_206030203()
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
            // Only a stored value of exactly 1 triggers the appearance; 0 or any other value goes
            // to EnemyAttack.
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

    /// <summary>
    /// Starts the skill, then stores step 0 through SetfirstStep, so the next decision with a
    /// target goes to EnemyAttack.
    /// </summary>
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
        EnemyAttackImpl(1.2f, 2.0f);
    }

    protected void EnemyAttackImpl(float minWaittime, float maxWaitTime)
    {
        // Each attack below sets m_waitRequest, so the following call waits a random float in
        // [minWaittime, maxWaitTime], which is 1.2–2.0 with this class's values.
        if (m_waitRequest)
        {
            ActivateWaitAI(UnityEngine.Random.Range(minWaittime, maxWaitTime));
            m_waitRequest = false;
        }
        // 距離2以下
        else if (TargetDistance < 2.0f)
        {
            // The int Random.Range gives 0–99, so <= 20 covers 21 of 100: about 21% SLOT_02,
            // otherwise an approach.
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
        OnDamageImpl(attackerUID, damage, skill, new uint[] {206030205,206030206});
    }

    protected void OnDamageImpl(uint attackerUID, uint damage, SKILL_ACTION_DATA skill, uint[] IDs)
    {
        // ダメージを受けたとき
        AddHate(attackerUID, (int)damage);
        // Hate is added before the 80 threshold check; OnDivision receives the IDs from OnDamage,
        // here 206030205 and 206030206.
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
